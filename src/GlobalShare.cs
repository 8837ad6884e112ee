/*
 * Shows a share panel whose platform buttons can each send a share, and sends the share through
 * the Social plugin. Start registers the instance in a static field, picks the platforms to offer
 * from the runtime, wires every button by list index and fills the labels with translated text.
 * Other code opens the panel through the static ShowShare, which can also store a one-shot result
 * callback. FACEBOOK and TWITTER first open a text-entry panel, and its share button then sends to
 * the stored platformSelect. When a result arrives, it goes to the stored callback if one was
 * registered. Otherwise the default success or error tip is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GlobalShare : MonoBehaviour
{


    public GameObject mask;

    public GameObject main;


    public GameObject shareMain;

    public GameObject shareMainTitle;

    public GameObject closeBT;

    public GameObject cancelBT;

    public GameObject cancelBTText;

    public List<GameObject> plantforms = new List<GameObject>();

    public List<GameObject> plantformsText = new List<GameObject>();

    public GameObject facebookMain;

    public GameObject facebookMainTitle;

    public GameObject facebookInputText;

    public GameObject returnBT;

    public GameObject returnBTText;

    public GameObject shareBT;

    public GameObject shareBTText;

    /// <summary>
    /// Set by the FACEBOOK or TWITTER button, and read by shareBT's listener when the typed text is
    /// sent.
    /// </summary>
    Platform platformSelect;

    /// <summary>
    /// Registered in Start; the static ShowShare and SetSharePlatforms go through it, so they fail
    /// until Start has run.
    /// </summary>
    static GlobalShare share;

    // Use this for initialization
    void Start()
    {
        share = this;

        // Android offers SINA, WEIXIN_CIRCLE and WEIXIN; every other runtime also offers QQ, QZONE
        // and TWITTER.
        Platform[] plat;
        if (Application.platform == RuntimePlatform.Android)
        {
            plat = new Platform[] {
                Platform.SINA,
                Platform.WEIXIN_CIRCLE,
                Platform.WEIXIN,
            };
        }
        else
        {
            plat = new Platform[] {
                Platform.SINA,
                Platform.WEIXIN,
                Platform.WEIXIN_CIRCLE,
                Platform.QQ,
                Platform.QZONE,
                Platform.TWITTER,
            };
        }
        // Runs through the static path, which works here because share was assigned just above.
        SetSharePlatforms(plat);

        // Start only runs on an active object, so the panel must begin active in the scene; it
        // hides itself once setup is done.
        gameObject.SetActive(false);


        closeBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            ShowShares(false);
        });

        cancelBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            ShowShares(false);
        });

        returnBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            facebookMain.SetActive(false);
        });
        shareBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            Share(platformSelect);
        });

        //qq
        plantforms[3].GetComponent<Button>().onClick.AddListener(() =>
        {
            // QQ is button index 3. Each platform button is wired by a fixed index (0 SINA, 1
            // WEIXIN, 2 WEIXIN_CIRCLE, 3 QQ, 4 QZONE, 5 FACEBOOK, 6 TWITTER), so plantforms needs
            // at least seven entries in that order.
            Share(Platform.QQ);
        });
        //qq空间
        plantforms[4].GetComponent<Button>().onClick.AddListener(() =>
        {
            Share(Platform.QZONE);
        });

        //weixin
        plantforms[1].GetComponent<Button>().onClick.AddListener(() =>
        {
            Share(Platform.WEIXIN);
        });
        //朋友圈
        plantforms[2].GetComponent<Button>().onClick.AddListener(() =>
        {
            Share(Platform.WEIXIN_CIRCLE);
        });

        //weibo
        plantforms[0].GetComponent<Button>().onClick.AddListener(() =>
        {
            Share(Platform.SINA);
        });

        //facebook
        plantforms[5].GetComponent<Button>().onClick.AddListener(() =>
        {
            // This button does not share at once: it opens the text-entry panel and records the
            // target, and shareBT sends later.
            facebookMain.SetActive(true);
            platformSelect = Platform.FACEBOOK;
        });

        //twitter
        plantforms[6].GetComponent<Button>().onClick.AddListener(() =>
        {
            facebookMain.SetActive(true);
            platformSelect = Platform.TWITTER;
        });

        for (int i = 0; i < plantformsText.Count; i++)
        {
            // The index is cast to Platform, and the enum name is the translation key, so
            // plantformsText must follow the enum's numeric order.
            plantformsText[i].GetComponent<Text>().text = GlobalCSV.Translate(((Platform)i).ToString());
        }
        shareMainTitle.GetComponent<Text>().text = GlobalCSV.Translate("ShareTitleSelect");
        facebookMainTitle.GetComponent<Text>().text = GlobalCSV.Translate("ShareTitleEnter");
        cancelBTText.GetComponent<Text>().text = GlobalCSV.Translate("ShareCancel");
        shareBTText.GetComponent<Text>().text = GlobalCSV.Translate("ShareShare");
        returnBTText.GetComponent<Text>().text = GlobalCSV.Translate("ShareReturn");

    }

    void Share(Platform plat)
    {
        // FACEBOOK sends the user's typed text. Every other platform sends the translated
        // "ShareText" pattern with GlobalData.user.Layer filled in as {0}.
        string content = plat == Platform.FACEBOOK ? facebookInputText.GetComponent<InputField>().text : string.Format(GlobalCSV.Translate("ShareText"), GlobalData.user.Layer);
        string img = Application.persistentDataPath + "/icon";
        // FACEBOOK and TWITTER get a remote image address instead of the local icon file under
        // persistentDataPath.
        if (plat == Platform.FACEBOOK || plat == Platform.TWITTER)
        {
            img = "http://images.example/share/icon.png";
        }
        string url = GameConfig.shareUrl;
        // On iPhone, a TWITTER share puts the typed text in front of the share URL, separated by a
        // newline.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (plat == Platform.TWITTER)
            {
                url = facebookInputText.GetComponent<InputField>().text + "\n" + url;
            }
        }
        // The translated "AppName" is passed as the title. The lambda handles the result reported
        // back by the plugin.
        Social.DirectShare(plat, content, img, GlobalCSV.Translate("AppName"), url, (platform, stCode, errorMsg) =>
         {
             // A callback stored by ShowShare takes over the result, and the default tips and
             // analytics event are skipped.
             if(callback != null)
             {
                 callback.Invoke(stCode == 200, platform);
                 // Cleared after one use, so the next share without a callback falls back to the
                 // default handling.
                 callback = null;
             }
             else
             {
                 // Status code 200 counts as success. Only success logs the "mShare" Umeng event,
                 // tagged with the platform name.
                 if (stCode == 200)
                 {
                     Debug.Log("xxxxxx  share success");
                     GlobalTips.addTipLite(GlobalCSV.Translate("ShareSuccess"));
                     Umeng.Analytics.Event("mShare", platform.ToString());
                 }
                 else
                 {
                     Debug.Log("xxxxxx  share fail:" + errorMsg);
                     GlobalTips.addTipLite(GlobalCSV.Translate("ShareError"));
                 }
             }

         });
        // Runs right after DirectShare returns, without waiting for the result callback.
        ShowShares(false);
    }

    /// <summary>
    /// First hides every button, then shows the ones for plats. The button for each platform is
    /// found by its numeric value.
    /// </summary>
    public void SetPlatformsInfo(Platform[] plats)
    {
        for (int i = 0; i < plantforms.Count; i++)
        {
            plantforms[i].SetActive(false);
        }
        for (int i = 0; i < plats.Length; i++)
        {
            Platform plat = plats[i];
            bool active = false;
            if (!Social.IsInstalled(plat))
            {
                Debug.Log("未安装：" + plat);
                // On iPhone, FACEBOOK and TWITTER stay visible even when Social.IsInstalled
                // reports them missing.
                if (Application.platform == RuntimePlatform.IPhonePlayer && plat == Platform.FACEBOOK
                    || Application.platform == RuntimePlatform.IPhonePlayer && plat == Platform.TWITTER)
                {
                    active = true;
                }
            }
            else
            {
                active = true;
            }
            int index = (int)plat;
            // A platform whose number is beyond the button list is skipped silently.
            if (plantforms.Count > index)
            {
                plantforms[index].SetActive(active);
            }
        }
    }


    /// <summary>
    /// One-shot result handler shared by all callers: true for status 200, plus the platform used.
    /// </summary>
    static System.Action<bool, Platform> callback;
    public static void ShowShare(System.Action< bool ,Platform> _callback = null)
    {
        // Each call replaces any earlier callback, and passing null clears it.
        callback = _callback;
        share.ShowShares(true);
    }

    public static void SetSharePlatforms(Platform[] plats)
    {
        share.SetPlatformsInfo(plats);
    }

    void sa()
    {
        gameObject.SetActive(false);
    }
}
