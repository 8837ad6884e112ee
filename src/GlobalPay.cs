/*
 * Runs the Android payment panel. Start wires the buttons, labels them and, on Android, shows only
 * the platforms usable on the device. ShowPay stores the product, user data and result callback in
 * static fields before opening the panel. Choosing a platform calls Pay, which starts an order
 * through GlobalTransport. A WeChat or Alipay order that starts then waits in waitForPayBack with
 * a loading screen and a delayed tip, which GetPayBack clears. PayCallback turns a result string
 * into success or failure, clears the wait UI on failure and reports once to the stored callback.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GlobalPay : MonoBehaviour {

    public List<GameObject> plantforms = new List<GameObject>();
    public List<GameObject> plantformsText = new List<GameObject>();
    public GameObject mask;
    public GameObject main;
    public GameObject title;
    public GameObject cancelBT;
    public GameObject cancelBTText;

    private Platform platformSelect;

    /// <summary>
    /// Set by Start and used by ShowPay, so the panel's Start must have run first.
    /// </summary>
    private static GlobalPay pay;
    private static GlobalConfig.PayProductType product;
    private static long orderID;
    /// <summary>
    /// Blocks a second Pay while an order is being started.
    /// </summary>
    private static bool isPaying;
    private static GlobalTimer waitTimer;
    private static TipUI waitTip;
    private static int retryCount;
    private static GlobalTimer timer;
    private static Action<bool> callback;
    private static JSONObject userData;
    private static bool isLoadChange = true;
    /// <summary>
    /// Built once and reused by every wait timer.
    /// </summary>
    private static Action waitTipAction;

    public enum PayPlatform
    {
        PAYPLE, WEIXIN, ALIPAY
    }
    
    void Start () {
        pay = this;
        mask.GetComponent<Button>().onClick.AddListener(()=>{
            Show(false);
        });
        cancelBT.GetComponent<Button>().onClick.AddListener(() =>{
            Show(false);
        });
        // Button indexes follow the PayPlatform order: 0 PAYPLE, 1 WEIXIN, 2 ALIPAY;
        // SetPlatformsInfo relies on the same mapping.
        plantforms[1].GetComponent<Button>().onClick.AddListener(()=>{
            Pay(PayPlatform.WEIXIN);
        });

        plantforms[0].GetComponent<Button>().onClick.AddListener(()=>{
            Pay(PayPlatform.PAYPLE);
        });

        plantforms[2].GetComponent<Button>().onClick.AddListener(()=>{
           Pay(PayPlatform.ALIPAY);
        });

        for (int i = 0; i < plantformsText.Count; i++)
        {
            // Label i is translated from the name of PayPlatform i, so the text list must follow
            // the enum order too.
            plantformsText[i].GetComponent<Text>().text = GlobalCSV.Translate(((PayPlatform)i).ToString());
        }
        title.GetComponent<Text>().text = GlobalCSV.Translate("PayTitle");
        cancelBTText.GetComponent<Text>().text = GlobalCSV.Translate("PayCancel");



        if (Application.platform == RuntimePlatform.Android)
        {
            PayPlatform[] pps;
            // WeChat installed with Simplified Chinese shows WeChat and Alipay, and with another
            // language only WeChat. Without WeChat, Simplified Chinese shows only Alipay, and any
            // other language shows no platform.
            bool h = GlobalTransport.IsWXInstalled();
            if (h)
            {
                if (GameConfig.language == GlobalConfig.LanguageType.Zh_Hans)
                {
                    pps = new PayPlatform[2] { PayPlatform.WEIXIN, PayPlatform.ALIPAY };
                }
                else
                {
                    pps = new PayPlatform[1] { PayPlatform.WEIXIN };
                }

            }
            else
            {
                if (GameConfig.language == GlobalConfig.LanguageType.Zh_Hans)
                {
                    pps = new PayPlatform[1] { PayPlatform.ALIPAY };
                }
                else
                {
                    pps = new PayPlatform[0] { };
                }
            }

            SetPlatformsInfo(pps);

        }
    }


    void Pay(PayPlatform plat)
    {
        if (isPaying)
            return;
        isPaying = true;
        isLoadChange = false;
        GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "安卓支付");
        Show(false);
        // Cleared so a failed start does not leave a previous order's ID behind.
        orderID = 0;

        switch (plat)
        {
            case PayPlatform.WEIXIN:
                GlobalTransport.Pay(PayPlatform.WEIXIN, product, GlobalPrefs.Account(), GameConfig.ModuleName, userData, (bool success, long orderid) =>
                {
                    // Cleared in the callback rather than at once, so the guard holds until the
                    // order attempt has answered.
                    isPaying = false;
                    GlobalLoading.LoadingHide();
                    if (success)
                    {
                        orderID = orderid;
                        Debug.LogError("微信订单" + orderID);
                        waitForPayBack();
                    }
                    else
                    {
                        Debug.LogError("微信订单拉起失败");
                        // Called with no argument, which PayCallback treats as failure.
                        PayCallback();
                    }
                });
                break;

            case PayPlatform.ALIPAY:
                GlobalTransport.Pay(PayPlatform.ALIPAY, product, GlobalPrefs.Account(), GameConfig.ModuleName, userData, (bool success, long orderid) =>
                {
                    isPaying = false;
                    GlobalLoading.LoadingHide();
                    if (success)
                    {
                        orderID = orderid;
                        Debug.LogError("支付宝订单" + orderID);
                        waitForPayBack();
                    }
                    else
                    {
                        Debug.LogError("支付宝订单拉起失败");
                        PayCallback();
                    }
                });
                break;

            case PayPlatform.PAYPLE:
                // No callback is passed and the guard is released at once, so nothing here waits
                // on this order.
                GlobalTransport.Pay(PayPlatform.PAYPLE, product, GlobalPrefs.Account(), GameConfig.ModuleName, userData, null);
                isPaying = false;
                break;
        }
       
    }

    /// <summary>
    /// 等待支付回来界面
    /// </summary>
    void waitForPayBack () {
        GlobalLoading.Loading(GlobalLoading.LoadingType.AnimatePay, "");
        if (waitTipAction == null)
        {
            waitTipAction = new Action(() =>
            {
                GlobalLoading.LoadingHide();
                waitTimer = null;
                waitTip = GlobalTips.addTip(GlobalCSV.Translate("LoadingAnimatePay"), GlobalCSV.Translate("PayDrop"), delegate ()
                {
                    waitTip = null;
                }, true).DisableMask();
            });

        }
        // The tip appears only if the timer fires before GetPayBack removes it; the loading
        // overlay stays up until then.
        waitTimer = GlobalTimers.AddTimer(waitTipAction, 5000, -1, 1);

    }

    //玩家支付完成
    public static void GetPayBack () {
        // While the timer is still set the wait overlay is showing, so both are cleared; a tip
        // that was already shown is removed separately.
        if (waitTimer != null) {
            GlobalTimers.RemoveTimer(waitTimer);
            GlobalLoading.LoadingHide();
        }
        if (waitTip != null) {
            GlobalTips.removeTip(waitTip);
        }
    }

    /// <summary>
    /// 展示支付界面
    /// </summary>
    /// <param name="_product">支付产品</param>
    /// <param name="_userData">自定义数据</param>
    /// <param name="_callback">支付结果回调</param>
    public static void ShowPay(GlobalConfig.PayProductType _product, JSONObject _userData, Action<bool> _callback = null)
    {
        // A later call replaces the stored callback, product and user data.
        callback = _callback;
        product = _product;
        userData = _userData;
        pay.Show(true);
    }

    void PayCallback(string success = "")
    {
        UnityEngine.Debug.LogError("收到支付消息" + success);
        // Only "PAYPLE" or "0" count as success; the empty default and any other value are
        // failures.
        bool _success = success == "PAYPLE" || success == "0";
        if (!_success)
        {
            GlobalTips.addTipLite(GlobalCSV.Translate("PayError"));
            GetPayBack();
        }

        if (timer != null)
        {
            GlobalTimers.RemoveTimer(timer);
        }

        if (callback != null)
        {
            callback.Invoke(_success);
            // Cleared after use so a repeated result message cannot report again.
            callback = null;
        }
    }

    public void SetPlatformsInfo(PayPlatform[] plats)
    {
        for (int i = 0; i < plantforms.Count; ++i)
        {
            plantforms[i].SetActive(false);
        }
        // Every button is hidden first, then each listed platform's button is shown by enum index,
        // skipping indexes past the list.
        for (int i = 0; i < plats.Length; ++i)
        {
            int index = (int)plats[i];
            if (plantforms.Count > index)
                plantforms[index].SetActive(true);
        }
    }

    void HidePanel()
    {
        main.SetActive(false);
        mask.SetActive(false);
    }

}
