// The host part: plays the Unity player's role. It registers what the scenes "Init" and "Main" and the
// prefabs Init instantiates hold, points the game at the server address given as its one argument, and
// runs the frame loop from scene Init with the device lines on standard input.
using System;
using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Setup(args.Length > 0 ? args[0] : "http://127.0.0.1:30001/");
        Host.LoadScene("Init");
        Host.RunWallClock(Console.In, Console.Out);
    }

    /// <summary>Registers the scenes and prefabs; the tests call it too.</summary>
    public static void Setup(string url)
    {
        Host.RegisterPrefab("sdk", () =>
        {
            GameObject sdk = new GameObject("sdk");
            HDSDK hdsdk = sdk.AddComponent<HDSDK>();
            // One panel per HDSDK.UIType, in its order.
            hdsdk.uiList = new List<HDSDKBase>
            {
                Panel<HDSDKInit>(sdk), Panel<HDSDKPhone>(sdk), Panel<HDSDKPhoneLogin>(sdk),
                Panel<HDSDKPhoneSignup>(sdk), Panel<HDSDKPhoneForget>(sdk),
            };
            return sdk;
        });
        Host.RegisterPrefab("loading", () => new GameObject("loading", typeof(GlobalLoading)));
        Host.RegisterPrefab("tips", () => new GameObject("tips", typeof(GlobalTips)));

        Host.RegisterScene("Init", () =>
        {
            new GameObject("TestTool").AddComponent<TestTool>().Language = GlobalConfig.LanguageType.None;
            Init init = new GameObject("Init").AddComponent<Init>();
            init.sdk = Resources.Load<GameObject>("sdk");
            init.loading = Resources.Load<GameObject>("loading");
            init.tips = Resources.Load<GameObject>("tips");
            // The title art: one per language, in LanguageType order from En.
            init.nameList = new List<GameObject> { Child(init.gameObject, "nameEn"), Child(init.gameObject, "nameZh") };
            // TestTool.Awake points the game at its own hosts; this machine's server replaces them
            // before the first frame.
            Host.Post(() => SetUrl(url));
        });
        Host.RegisterScene("Main", () =>
        {
            GameObject main = new GameObject("Main");
            main.AddComponent<GlobalController>();
            main.AddComponent<Main>();
            GlobalPay pay = new GameObject("GlobalPay").AddComponent<GlobalPay>();
            // The pay platforms' buttons, in PayPlatform order.
            foreach (GlobalPay.PayPlatform p in Enum.GetValues(typeof(GlobalPay.PayPlatform)))
            {
                pay.plantforms.Add(new GameObject(p.ToString(), typeof(RectTransform), typeof(Button)));
                pay.plantforms[(int)p].transform.SetParent(pay.transform);
            }
            new GameObject("GlobalShare").AddComponent<GlobalShare>();
        });
    }

    static void SetUrl(string url)
    {
        GameConfig.HttpURL = url;
        GameConfig.HttpVersionURL = GameConfig.HttpURL + "update/" + GameConfig.ModuleName + "/version.json";
        GameConfig.HttpServerInfoURL = GameConfig.HttpURL + "api/serverinfo";
        GameConfig.HttpUrlConfigURL = GameConfig.HttpURL + "config/url/" + GameConfig.ModuleName;
    }

    static T Panel<T>(GameObject sdk) where T : HDSDKBase
    {
        return Child(sdk, typeof(T).Name).AddComponent<T>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject g = new GameObject(name, typeof(RectTransform), typeof(Image));
        g.transform.SetParent(parent.transform);
        return g;
    }
}
