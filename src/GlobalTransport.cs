/*
 * Routes device features to native code, with Unity's Application.platform choosing the route. iOS
 * calls go to functions linked into the app through DllImport("__Internal"), and Android calls go
 * to methods on the current Unity activity. It covers device ID, saving images, clipboard,
 * notification permission, uptime, a WeChat install check, and payment. For payment, a server
 * request returns signed order data that is handed to the native payment call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

public class GlobalTransport
{

    [DllImport("__Internal")]
    private static extern string IOS_GetUDID();

    /// <summary>
    /// Returns null on any runtime other than iPhone or Android, so callers must expect null in the
    /// editor.
    /// </summary>
    public static string UDID()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return IOS_GetUDID();
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            return UnityEngine.SystemInfo.deviceUniqueIdentifier;
        }
        return null;
    }

    [DllImport("__Internal")]
    static extern void IOS_SaveImageToPhotosAlbum(byte[] readAddr, int length);
    /// <summary>
    /// Encodes to PNG first. iOS passes the bytes to native code, and Android writes a file and
    /// then asks the activity's savePng to handle it.
    /// </summary>
    public static void SaveTexture(Texture2D tex)
    {
        byte[] bytes = tex.EncodeToPNG();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // bytes to readAddr
            IOS_SaveImageToPhotosAlbum(bytes, bytes.Length);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            string pngName = "";
            string saveFilePath = Application.persistentDataPath + "/" + pngName + ".png";
            // The same pngName used to build this path is passed to savePng, so both sides refer
            // to the same file.
            File.WriteAllBytes(saveFilePath, bytes);
            Debug.Log(saveFilePath);
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("savePng", jo, pngName);
        }
    }

    [DllImport("__Internal")]
    static extern void IOS_copyTextToClipboard(string text);
    /// <summary>
    /// Anything that is not iPhone takes the Android JNI path.
    /// </summary>
    public static void CopyToClipboard(string input)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            IOS_copyTextToClipboard(input);
        }
        else
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("copyTextToClipboard", jo, input);
        }
    }


    //推送
    [DllImport("__Internal")]
    static extern void IOS_askForNotifications();
    /// <summary>
    /// Only iPhone asks for permission; every other runtime does nothing.
    /// </summary>
    public static void AskForNotifications()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            IOS_askForNotifications();
        }
    }

    [DllImport("__Internal")]
    static extern int IOS_uptime();
    /// <summary>
    /// Anything that is not iPhone reads the activity's elapsedRealtime.
    /// </summary>
    public static int Uptime()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return IOS_uptime();
        }
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo.CallStatic<int>("elapsedRealtime");
    }

    [DllImport("__Internal")]
    static extern bool IOS_isReachability();
    /// <summary>
    /// Returns true on every runtime without calling IOS_isReachability.
    /// </summary>
    public static bool IsReachability()
    {
        return true;
    }

    //是否安装了微信
    public static bool IsWXInstalled()
    {
        // Android only: asks the current activity whether WeChat is installed.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo.Call<bool>("isWXInstalled");
    }

    #region Pay

    /// <summary>
    /// PAYPLE goes straight to the activity and never invokes callback. Every other platform first
    /// posts the order to the server, then starts the native SDK with the signed data it returns.
    /// </summary>
    public static void Pay(GlobalPay.PayPlatform platform, GlobalConfig.PayProductType product, uint userID, string module, JSONObject userdata, Action<bool, long> callback)
    {
        if (platform == GlobalPay.PayPlatform.PAYPLE)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("PayPayple", (int)product);
        }
        else
            GlobalHttp.PostPay(platform, product, userID, module, userdata, (code, json) =>
            {
                if (code == GlobalHttp.HttpCode.OK)
                {
                    Debug.Log(json.ToString());
                    // Proceeds only on HTTP OK with a "code" of "SUCCESS" and a "signObject"
                    // present. Anything else falls through to callback(false, 0).
                    if (json.HasField("code") && json.GetField("code").str == "SUCCESS")
                    {
                        if (json.HasField("signObject"))
                        {
                            JSONObject sign = json.GetField("signObject");
                            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                            switch (platform)
                            {
                                case GlobalPay.PayPlatform.WEIXIN:
                                    // WEIXIN reads six string fields from signObject and passes
                                    // them in this order.
                                    jo.Call("PayWX", sign.GetField("partnerid").str, sign.GetField("prepayid").str, sign.GetField("noncestr").str, sign.GetField("timestamp").str, sign.GetField("pACKAGE").str, sign.GetField("sign").str);
                                    // Reports true with the server's orderId as soon as the SDK is
                                    // launched, before any payment result is known.
                                    callback(true, (long)json.GetField("orderId").n);
                                    break;
                                case GlobalPay.PayPlatform.ALIPAY:
                                    // ALIPAY receives the whole signObject string, with escape
                                    // sequences undone by Regex.Unescape.
                                    jo.Call("PayALI", System.Text.RegularExpressions.Regex.Unescape(sign.str));
                                    callback(true, (long)json.GetField("orderId").n);
                                    break;
                            }
                            // Returns so the failure callback below is not called as well.
                            return;
                        }
                    }
                }
                callback(false, 0);
            });
    }

    #endregion

    /// <summary>
    /// Android only: returns the int result of the static "test" method on the Java class named
    /// here.
    /// </summary>
    public static int testStatic()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.RenvaRel.MineLost.HDStatic");
        return jc.CallStatic<int>("test");
    }
    
}
