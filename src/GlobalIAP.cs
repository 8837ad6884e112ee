/*
 * Bridges Unity to iOS in-app purchase through native functions linked into the app. A persistent
 * GameObject named IAP carries instance methods that take string results back from the native
 * side. requestProductInfo sends the IAP product ids for lookup, and ShowProductList copies the
 * returned names and prices into GameConfig.payConfigList before reporting through infoCallBack.
 * doIAP starts a purchase, whose outcome reaches the static callback either from BuyProductFailed
 * or from ProvideContent, which asks the server to verify the receipt. Both callbacks are single
 * static slots, so a new request replaces the previous listener.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;


/// <summary>
/// 内购相关类，接口来自 iOS 原生插件.
/// </summary>
public class GlobalIAP : MonoBehaviour
{
    public static Action<bool> callback;
    public static Action<bool> infoCallBack;
    private static GameObject iap;

    [DllImport("__Internal")]
    private static extern void TestMsg();


    [DllImport("__Internal")]
    private static extern void TestSendString(string s);

    [DllImport("__Internal")]
    private static extern void TestGetString();

    [DllImport("__Internal")]
    private static extern void InitIAPManager();

    [DllImport("__Internal")]
    private static extern bool IsProductAvailable();

    [DllImport("__Internal")]
    private static extern void RequstProductInfo(string s);


    [DllImport("__Internal")]
    private static extern void BuyProduct(string s);

    static GlobalIAP()
    {
        // Keeps the handler component alive across scene loads under the name IAP.
        iap = new GameObject("IAP");
        DontDestroyOnLoad(iap);
        iap.AddComponent<GlobalIAP>();
    }

    //接收IOS传回的信息
    void IOSToU(string s)
    {
        return;

    }

    //显示商品的信息
    void ShowProductList(string s)
    {
        if (s != null && !s.Equals(string.Empty))
        {
            // Products are separated by ';'; each item is parsed by GameConfig.PayConfig, and its
            // price and name are copied onto every list entry with the same id.
            string[] products = s.Split(';');
            foreach (string item in products)
            {
                GameConfig.PayConfig pci = new GameConfig.PayConfig(item);
                for (int idx = 0; idx < GameConfig.payConfigList.Count; ++idx)
                {
                    if (pci.id == GameConfig.payConfigList[idx].id)
                    {
                        GameConfig.payConfigList[idx].price = pci.price;
                        GameConfig.payConfigList[idx].name = pci.name;

                    }
                }
            }
            if (infoCallBack != null)
            {
                infoCallBack.Invoke(true);
            }
        }
        else
        {
            // A null or empty product string is reported as failure.
            if (infoCallBack != null)
            {
                infoCallBack.Invoke(false);
            }
        }
    }

    //向服务端询问是否可以发放商品
    void ProvideContent(string s)
    {
        Debug.Log("[MsgFrom ios]proivideContent : " + s);
        // Code SUCCESS reports true and FAIL reports false; a timeout, error, missing code field
        // or any other value falls through to the retry tip below.
        GlobalHttp.PostCheckIOS(s, (GlobalHttp.HttpCode code, JSONObject json) =>
        {
            Debug.Log(json);
            if (code == GlobalHttp.HttpCode.OK)
            {
                // json is only read when the code is OK, where it was parsed from the response
                // text; on timeout it is null.
                if (json.HasField("code"))
                {
                    if (json.GetField("code").str == "SUCCESS")
                    {
                        if (callback != null)
                        {
                            callback.Invoke(true);
                        }
                        return;
                    }
                    else if (json.GetField("code").str == "FAIL")
                    {
                        if (callback != null)
                        {
                            callback.Invoke(false);
                        }
                        return;
                    }
                }
            }

            GlobalLoading.LoadingHide();
            GlobalTips.addTip(GlobalCSV.Translate("PayError"), GlobalCSV.Translate("PayTipError"), GlobalCSV.Translate("PayComplete"), delegate ()
            {
                GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "苹果支付");
                // Retrying resends the same receipt string; closing the tip instead reports
                // failure.
                ProvideContent(s);
            }, true).Close(delegate ()
            {
                if (callback != null)
                {
                    callback.Invoke(false);
                }
            })
            .DisableMask();
        });
        return;
    }

    //购买商品失败
    void BuyProductFailed()
    {
        if (callback != null)
        {
            callback.Invoke(false);
        }
    }

    public static void requestProductInfo(Action<bool> _infocall)
    {
        infoCallBack = _infocall;

        InitIAPManager();

        //在调用其他IOS函数之前，通过该函数询问IOS设备是否允许购买产品。
        if (IsProductAvailable() == false)
        {
            // Thrown after InitIAPManager has run but before any product ids are requested.
            throw new Exception("IAP not enabled");
        }

        string products = string.Empty;

        //向IOS发送要请求的商品id
        for (int idx = 0; idx < GameConfig.payConfigList.Count; ++idx)
        {
            GameConfig.PayConfig info = GameConfig.payConfigList[idx];
            if (info.isIAP())
            {
                // Ids of IAP entries are joined with '-', so ids a and b give "a-b"; an empty
                // string is sent when none qualify.
                if (products != string.Empty)
                {
                    products += "-";
                }
                products += info.id;

            }
        }

        RequstProductInfo(products);
    }

    public static void doIAP(GameConfig.PayConfig info, Action<bool> _callBack)
    {
        // Replaces any earlier purchase callback before the purchase starts.
        callback = _callBack;
        BuyProduct(info.id);
    }
}
