/*
 * Shows modal tips and a short "lite" toast on one persistent overlay. Start stores the overlay in
 * a static field and hides it, so every static method needs Start to have run first. Modal tips
 * are instantiated from a prefab and tracked in tipsList. The overlay is hidden again only when no
 * modal tip remains. The lite toast either stays until hideTipLite, or when started with
 * addTipLite it fades out in Update after 1.5 seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GlobalTips : MonoBehaviour
{
    /// <summary>
    /// The overlay root; all static calls read the prefab and text references through its
    /// GlobalTips component.
    /// </summary>
    static GameObject tips;

    public GameObject tipObject;
    public GameObject tipParent;

    public GameObject tipLiteObject;
    public GameObject tipLiteText;

    /// <summary>
    /// Modal tips currently shown. Its count decides whether HideTips may deactivate the overlay.
    /// </summary>
    static List<TipUI> tipsList = new List<TipUI>();

    /// <summary>
    /// Seconds since addTipLite; Update only advances it while tipLiteAnimate is true.
    /// </summary>
    public static float tipLiteDurationCurrent = 0;
    public static bool tipLiteAnimate = false;
    // Use this for initialization
    void Start()
    {
        tips = gameObject;
        DontDestroyOnLoad(gameObject);
        tips.SetActive(false);
        tipsList.Clear();
    }


    /// <summary>
    /// Builds a tip from the prefab, registers it, parents it under tipParent and activates the
    /// overlay.
    /// </summary>
    public static TipUI addTipBase(string title, string content, string buttonString)
    {
        GameObject tip = GameObject.Instantiate(tips.GetComponent<GlobalTips>().tipObject);
        tip.GetComponent<TipUI>().Build(title, content, buttonString);
        tipsList.Add(tip.GetComponent<TipUI>());
        tip.transform.SetParent(tips.GetComponent<GlobalTips>().tipParent.transform);
        // Zero offsets stretch the tip to fill its parent. Scale and z are reset because SetParent
        // keeps the world transform.
        tip.GetComponent<RectTransform>().offsetMin = Vector2.zero;
        tip.GetComponent<RectTransform>().offsetMax = Vector2.zero;
        tip.transform.localScale = Vector3.one;
        tip.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(tip.GetComponent<RectTransform>().anchoredPosition3D.x, tip.GetComponent<RectTransform>().anchoredPosition3D.y, 0);

        tips.SetActive(true);
        return tip.GetComponent<TipUI>();
    }

    public static TipUI addTip(string title, string content, string buttonString,System.Action _callBack = null,bool _autoClose = true)
    {
        return addTipBase(title,content,buttonString).Do(_callBack,_autoClose);
    }

    public static TipUI addTip(string content, string buttonString, System.Action _callBack = null, bool _autoClose = true)
    {
        // Uses the translated "Tip" key as the title.
        return addTip(GlobalCSV.Translate("Tip"),content,buttonString,_callBack,_autoClose);
    }


    public static void removeTip(TipUI tip)
    {
        if (tipsList.Contains(tip))
        {
            tipsList.Remove(tip);
            Destroy(tip.gameObject);

            // Hides the overlay only if this was the last modal tip.
            HideTips();
        }
    }

    /// <summary>
    /// showTipLite clears tipLiteAnimate, so it must be set after that call to start the timed
    /// fade.
    /// </summary>
    public static void addTipLite(string tipStr)
    {
        showTipLite(tipStr);
        tipLiteAnimate = true;
        tipLiteDurationCurrent = 0;
    }

    /// <summary>
    /// Called directly, the toast stays fully visible until hideTipLite, because no fade is
    /// started.
    /// </summary>
    public static void showTipLite(string tipStr)
    {
        tipLiteAnimate = false;
        tips.SetActive(true);
        tips.GetComponent<GlobalTips>().tipLiteObject.SetActive(true);
        tips.GetComponent<GlobalTips>().tipLiteObject.GetComponent<Image>().color = GlobalMath.colorWithRGBA(0, 0, 0, 200);
        tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<Text>().color = Color.white;
        tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<Text>().text = tipStr;
        // The text width is capped at 600 and the height follows the wrapped text.
        tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Min(tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<Text>().preferredWidth, 600), tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<Text>().preferredHeight);
        // The background is 40 larger than the text in each dimension, which leaves 20 on every
        // side.
        tips.GetComponent<GlobalTips>().tipLiteObject.GetComponent<RectTransform>().sizeDelta = tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<RectTransform>().sizeDelta + new Vector2(40, 40);
    }
    public static void hideTipLite()
    {
        tipLiteAnimate = false;
        tips.GetComponent<GlobalTips>().tipLiteObject.SetActive(false);
        HideTips();
    }

    public static void Clear()
    {
        foreach (var t in tipsList)
        {
            Destroy(t.gameObject);
        }
        tipsList.Clear();
        // Also deactivates the overlay, since tipsList is now empty.
        hideTipLite();
    }

    // Update is called once per frame
    void Update()
    {
        // An inactive overlay pauses the toast countdown.
        if (!gameObject.activeInHierarchy) return;
        if (tipLiteAnimate)
        {
            tipLiteDurationCurrent += Time.deltaTime;
            // The toast stays fully visible for 1 second, fades over the next 0.5, and is hidden
            // at 1.5.
            if (tipLiteDurationCurrent >= 1.5f)
            {
                hideTipLite();
            }
            else if (tipLiteDurationCurrent >= 1)
            {
                // Example: at 1.25 seconds alphaScale is 0.5, so the background alpha is 100/255
                // and the text alpha is 0.5.
                float alphaScale = (tipLiteDurationCurrent - 1) / 0.5f;
                float alpha = 1 - alphaScale;

                tips.GetComponent<GlobalTips>().tipLiteObject.GetComponent<Image>().color = new Color(0, 0, 0, 200 / 255f * alpha) ;
                tips.GetComponent<GlobalTips>().tipLiteText.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1 * alpha);
            }
        }
    }
    public static void HideTips()
    {
        if (tipsList.Count == 0)
        {
            tips.SetActive(false);
        }
    }
}
