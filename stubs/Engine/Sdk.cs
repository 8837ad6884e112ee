// Stand-in for the phone SDKs: Umeng analytics and sharing (Analytics, GA, Social, Platform), the share SDK (Talretor, Talretor.ShareSDKU), the ad SDK (Ad), CameraShake. They print what they were asked.
using System;
using EngineHost;

// The share platforms, in the order of the share panel's buttons.
public enum Platform { SINA, WEIXIN, WEIXIN_CIRCLE, QQ, QZONE, FACEBOOK, TWITTER }

public static class Social
{
    public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

    public static bool IsInstalled(Platform platform) => true;

    // A share reports success (200) to its callback.
    public static void DirectShare(Platform platform, string text, string imagePath, string title, string targetUrl, ShareDelegate callback)
    {
        Host.Print("Share " + platform + ": " + text + " " + targetUrl);
        callback?.Invoke(platform, 200, null);
    }
}

public static class CameraShake
{
    public static void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime) { }
}

namespace Umeng
{
    public static class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) => Host.Print("Analytics start " + channelId);
        public static void Event(string eventId) => Host.Print("Analytics event " + eventId);
        public static void Event(string eventId, string label) => Host.Print("Analytics event " + eventId + " " + label);
    }

    public static class GA
    {
        public static void Pay(double cash, int source, double coin) => Host.Print("GA pay " + cash + " " + coin);
    }
}

namespace Talretor
{
    public delegate void ShareHandler(Platform platform, int stCode, string errorMsg);
}

namespace Talretor.ShareSDKU
{
    public static class ShareSDK
    {
        public static void Share(Platform platform, string text, ShareHandler callback)
        {
            Host.Print("ShareSDK " + platform + ": " + text);
            callback?.Invoke(platform, 200, null);
        }
    }
}

namespace Ad
{
    // Shows nothing; reports a watched ad a second of game time later.
    public static class AdSdk
    {
        public static void Init() => Host.Print("Ad init");
        public static bool IsReady() => true;

        public static void Show(Action<bool> done)
        {
            Host.Print("Ad shown");
            DG.Tweening.DOTween.Later(1f, () => done?.Invoke(true));
        }
    }
}
