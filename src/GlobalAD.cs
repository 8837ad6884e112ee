using System;

/// <summary>
/// GlobalAD, the game's ad wrapper over the ad SDK
/// </summary>
public class GlobalAD
{
    public static void Init()
    {
        Ad.AdSdk.Init();
    }

    public static bool IsLoaded()
    {
        return Ad.AdSdk.IsReady();
    }

    //callback(true) once the ad has been watched to its end
    public static void Show(Action<bool> _callBack)
    {
        Ad.AdSdk.Show(_callBack);
    }
}
