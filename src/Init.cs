/*
 * Runs the title screen as a state machine held in status. Start sizes the backdrop, hides the
 * localized title and prompt, starts services and loads the CSV tables; that callback and the game
 * check then move status to Csv. Update fades the artwork in, then either connects at once or
 * enters Fade, where the prompt pulses and a tap begins sign-in. The HDSDK callback stores the
 * result and calls GameConnect; a failed connect returns to BuildSDK, and a successful one loads
 * resources and opens Main.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Init : MonoBehaviour
{
    public GameObject loadImage;
    public GameObject sdk;
    public GameObject loading;
    public GameObject tips;
    public Text startText;
    public GameObject cnText;
    public List<GameObject> nameList = new List<GameObject>();
    /// <summary>
    /// Stages run in this order, and status stays None until table loading and the game check have
    /// both finished.
    /// </summary>
    enum InitStatusType
    {
        None,
        Csv,
        Fade,
        Login,
        Connect,
    }

    InitStatusType status;
    bool firstLoad;     // 首次打开本场景 (RestartGame 回到这里时为 false)

    /// <summary>
    /// Fade unit in seconds: the fade-in lasts one unit and a full pulse of the prompt lasts four.
    /// </summary>
    float loadDuration;
    float loadDurationCurrent;

    static System.Action sc;
    static System.Action sd;

    void Start () {
        {
            ValuePower valueA = new ValuePower(99999999L, 10);

            valueA *= 2.147483647f * 1000000000;
            UnityEngine.Debug.Log(valueA.ValuePowerToString());
        }

        cnText.SetActive(GameConfig.language == GlobalConfig.LanguageType.Zh_Hans);

        loadDurationCurrent = 0;
        loadDuration = 0.5f;

        loadImage.GetComponent<RectTransform>().sizeDelta = new Vector2(GameConfig.width, GameConfig.height);
        // The larger of the two ratios makes the image cover the screen: ratios of 1.5 and 1.875
        // give 1.875, which overflows the width.
        float scale = Mathf.Max(GameConfig.widthTrue / GameConfig.width, GameConfig.heightTrue / GameConfig.height);
        loadImage.GetComponent<RectTransform>().localScale = new Vector2(scale, scale);
        loadImage.GetComponent<Image>().color = new Color(1, 1, 1, 0);

        //适配指定语言的标题
        for (int i = 0; i < nameList.Count; i++)
        {
            // Language value n shows nameList[n-1], so the list needs an entry for every language
            // or the next line throws.
            nameList[i].SetActive(i == (int)GameConfig.language - 1);
        }
        nameList[(int)GameConfig.language - 1].GetComponent<Image>().color = new Color(1, 1, 1, 0);

        //适配指定语言的文本
        startText.color = new Color(1, 1, 1, 0);

        if (Application.platform == RuntimePlatform.Android)
        {
            Application.targetFrameRate = 40;
        }
        else
        {
            Application.targetFrameRate = 50;
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        GlobalAudio.BGMVolume(0, true);

        GlobalStatic.CleanNotification();
        GlobalAD.Init();

        GlobalGame.Init();

        GlobalData.Initialize();

        if (Application.platform == RuntimePlatform.Android)
        {
            string channel = "Android_" + GameConfig.androidChannel.ToString();
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", channel);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "App Store");
        }
        else
        {
            Debug.Log("不支持的UM统计设备");
        }

        Util.UIEventListener.Get(gameObject).onClick = delegate(GameObject g)
        {
            Debug.Log("点击");

            // Taps are ignored outside Fade, so nothing starts twice while login or connect is
            // under way.
            if (status == InitStatusType.Fade)
            {
                if (GlobalPrefs.IsAccount() && !GlobalPrefs.IsGuest())
                {
                    GameConnect();
                }
                else
                {
                    BuildSDK();
                }
            }
        };

        // GlobalGame.isLoad keeps these prefabs to a single copy when this scene is opened again.
        if (!GlobalGame.isLoad)
        {
            Instantiate(sdk);
            Instantiate(loading);
            Instantiate(tips);
            GlobalGame.isLoad = true;
            firstLoad = true;
        }

        // The prompt text needs the loaded tables, and status leaves None only once GameCheck
        // calls back.
        StartCoroutine(GlobalCSV.Initialize(delegate() {
            startText.text = GlobalCSV.Translate("Start");
            GlobalGame.GameCheck(delegate() {
                status = InitStatusType.Csv;
            });
        }));
    }

    void BuildSDK()
    {
        // Leaving Fade stops the click handler from opening the SDK a second time.
        status = InitStatusType.Login;
        startText.gameObject.SetActive(false);
        HDSDK.BuildSDK(
            GameConfig.ModuleName, //模块名字
            (HDSDK.LanguageType)(int)GameConfig.language,//语言
            GameConfig.HttpURL, //请求地址
            GlobalPrefs.IsGuest(), //是否是游客
            GlobalPrefs.Account(), GlobalPrefs.Token(), //账号、token
            delegate (bool _isGuest, uint _userID, string _token) //回调
            {
                GlobalPrefs.Guest(_isGuest);
                // Guest sign-ins keep no account or token.
                if (!_isGuest)
                {
                    GlobalPrefs.Account(_userID);
                    GlobalPrefs.Token(_token);
                }
                GameConnect();
            }
        );
    }

    void GameConnect()
    {
        status = InitStatusType.Connect;
        GlobalGame.GameConnect(delegate(bool isSuccess) {
            if (isSuccess)
            {
                InitSelf();
            }
            else
            {
                // A failed connect drops a non-guest player's stored account so the SDK asks
                // again, then shows the login tip.
                GlobalNet.Disconnect();
                if (!GlobalPrefs.IsGuest())
                {
                    GlobalPrefs.ClearAccount();
                }
                BuildSDK();
                HDSDK.ShowTip(HDSDK.Translate("kLoginTip"), HDSDK.Translate("kOK"), delegate ()
                {
                    HDSDK.HideTip();
                });
            }
        });
    }

    // Update is called once per frame
    void Update()
    {
        if (status == InitStatusType.Csv)
        {
            // Alpha is elapsed time over duration, so 0.25 s of 0.5 gives 0.5. The counter is not
            // reset on leaving this stage, so Fade starts past one unit.
            loadDurationCurrent += Time.deltaTime;
            if (loadDurationCurrent >= loadDuration)
            {
                // A stored phone account connects by itself on the first start only; after
                // RestartGame (kick, account switch) the title waits for a tap.
                if (GlobalPrefs.IsAccount() && !GlobalPrefs.IsGuest() && firstLoad)
                {
                    GameConnect();
                }
                else
                {
                    status = InitStatusType.Fade;
                }
            }
            loadImage.GetComponent<Image>().color = new Color(1, 1, 1, loadDurationCurrent / loadDuration);
            nameList[(int)GameConfig.language - 1].GetComponent<Image>().color = new Color(1, 1, 1, loadDurationCurrent / loadDuration);
            // The prompt fades in only for players with no stored account.
            if (!GlobalPrefs.IsAccount())
            {
                startText.color = new Color(1, 1, 1, loadDurationCurrent / loadDuration);
            }
        }
        if (status == InitStatusType.Fade)
        {
            loadDurationCurrent += Time.deltaTime;
            // With 0.5 s units, alpha holds until 1.0 s and falls from 1 to 0 until 1.5 s (at 1.25
            // s it is 0.5). It rises again until 2.0 s, and then the cycle restarts at full white.
            if (loadDurationCurrent >= loadDuration * 4)
            {
                loadDurationCurrent = 0;
                startText.color = Color.white;
            }
            else if (loadDurationCurrent >= loadDuration * 3)
            {
                startText.color = new Color(1, 1, 1, (loadDurationCurrent - loadDuration * 3) / loadDuration);
            }
            else if (loadDurationCurrent >= loadDuration * 2)
            {
                startText.color = new Color(1, 1, 1, (loadDuration * 3 - loadDurationCurrent) / loadDuration);
            }
        }
    }

    void OnApplicationPause(bool parse)
    {
        // Only logs the move to background or foreground.
        if (parse)
        {
            Debug.Log("Init:进入后台");
        }
        else
        {
            Debug.Log("Init:进入前台");
        }
    }

    void InitSelf()
    {
        GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "场景初始化");
        GlobalResources.Loading(delegate () {
            // This runs after resources finish loading, and the pool is built before Main loads
            // only when GameConfig.usePool is set.
            if (GameConfig.usePool)
            {
                GlobalPool.Init();
            }
            GlobalScene.ChangeSceneNext("Main");
        });
    }
}
