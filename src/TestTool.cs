/*
 * Applies editor test settings in Awake: an optional language override, an optional wipe of all
 * PlayerPrefs, and a choice of server base address. The version, server-info and URL-config
 * addresses are then built from that base address.
 */
using UnityEngine;

public class TestTool : MonoBehaviour
{
    [Header("删除数据")]
    public bool DeleteUser;
    [Header("客户端语言")]
    public GlobalConfig.LanguageType Language;
    [Header("模拟网络等待")]
    public float NetWait;
    [Header("服务器地址")]
    public UrlType Url = UrlType.Formal;

    public enum UrlType { Test, Formal, CN }

    void Awake()
    {
        // None means the language GameConfig already has is kept.
        if (Language != GlobalConfig.LanguageType.None)
        {
            GameConfig.language = Language;
        }
        if (DeleteUser)
        {
            PlayerPrefs.DeleteAll();
        }
        switch (Url)
        {
            case UrlType.Test:
                GameConfig.HttpURL = "http://dev-server.example:30001/";//测试服
                break;
            case UrlType.Formal:
				GameConfig.HttpURL = "http://play.game-studio.example:30001/";//正式服
                break;
            case UrlType.CN:
				GameConfig.HttpURL = "http://www.game-studio.example:30001/";//国内服
                break;
            default:
                break;
        }
        // These are rebuilt on every path, so when no case matches they still come from the
        // existing HttpURL.
        GameConfig.HttpVersionURL = GameConfig.HttpURL + "update/" + GameConfig.ModuleName + "/version.json";
        GameConfig.HttpServerInfoURL = GameConfig.HttpURL + "api/serverinfo";
        GameConfig.HttpUrlConfigURL = GameConfig.HttpURL + "config/url/" + GameConfig.ModuleName;
        // Stores the chosen wait for simulating network delay.
        GameConfig.NetTestDuration = NetWait;
    }
}
