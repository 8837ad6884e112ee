/*
 * Runs a phone-or-guest login flow as one persistent scene object. BuildSDK stores the game's
 * module, language, guest account and result callback in statics, points HDSDKHttp at the server
 * and shows the first screen. Screens are HDSDKBase objects in uiList, and ShowUI switches between
 * them using the UIType value as the list index. Screens share state such as module, isGuest and
 * phoneNumber through the static fields, and end the flow by calling Invoke. Translate maps keys
 * to the chosen language, and ShowTipLite together with Update shows a short toast that fades out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class HDSDK : MonoBehaviour
{
    /// <summary>
    /// Element i is the screen for the UIType whose value is i, so Init must be at index 0, Phone
    /// at 1 and so on; ShowUI depends on this order.
    /// </summary>
    public List<HDSDKBase> uiList = new List<HDSDKBase>();
    public GameObject loading;

    public GameObject tipLiteImage;
    public GameObject tipLiteText;
    public HDSDKTip tip;
    /// <summary>
    /// Seconds since the current toast appeared; Update advances it only while tipLiteAnimate is
    /// true.
    /// </summary>
    public static float tipLiteDurationCurrent = 0;
    public static bool tipLiteAnimate = false;

    public static string phoneNumber;

    /// <summary>
    /// Session context set by BuildSDK and read by HDSDKHttp when it builds request bodies; when
    /// isGuest is true, accountID and token identify the guest account to be linked.
    /// </summary>
    public static string module;
    public static uint accountID;
    public static string token;
    public static bool isGuest;

    public enum UIType
    {
        Init,
        Phone,
        PhoneLogin,
        PhoneSignup,
        PhoneForget
    }

    public enum LanguageType
    {
        Key,
        En,
        Zh_Hans
    }

    /// <summary>
    /// Key returns keys unchanged, En reads index 0 and Zh_Hans reads index 1 of each translateDic
    /// entry.
    /// </summary>
    static LanguageType language = LanguageType.Zh_Hans;

    /// <summary>
    /// Each value holds English first and Chinese second; the WCode keys match HDSDKHttp.ErrorCode
    /// names, so a server code translates through ToString(). Entries containing {0} are format
    /// strings for the caller to fill.
    /// </summary>
    static Dictionary<string, List<string>> translateDic = new Dictionary<string, List<string>>
    {
        { "kBrarano", new List<string>{ string.Empty,"示例工作室" } },

        { "kPhone", new List<string>{ "Login With Phone","手机账号登录" } },
        { "kPhoneLink", new List<string>{ "Link With Phone","手机账号绑定" } },

        { "kGuest", new List<string>{ "Guest Login","游客登录" } },
        { "kGuestID", new List<string>{ "Guest ID:","游客账号：" } },
        { "kGuestTip", new List<string>{ "To protect your game data security, please bind an account as soon as possible, so as not to cause game data loss.", "为保障你的游戏数据安全，请尽快绑定一个账号，以免造成游戏数据丢失。" } },

        { "kLoginTip", new List<string>{ "Login failed, please log in again.", "登录失败，请重新登录。" } },

        { "kPhoneNumber", new List<string>{ "PhoneNumber", "手机号" } },
        { "kPhoneNumber:", new List<string>{ "PhoneNumber:{0}", "手机号:{0}" } },
        { "kPhoneNumberPlease", new List<string>{ "Write PhoneNumber Please", "请输入手机号" } },
        { "kNext", new List<string>{ "Next", "下一步" } },

        { "kOK", new List<string>{ "OK", "确定" } },

        { "kCode", new List<string>{ "Request Code", "请求验证码" } },
        { "kCodeWait", new List<string>{ "{0}s", "{0}秒" } },
        { "kCodeSend", new List<string>{ "Code Has Been Sent", "验证码已发送" } },
        { "kCodePlease", new List<string>{ "Write Code Please", "请输入验证码" } },
        { "kPasswordPlease", new List<string>{ "Write Password Please", "请输入密码" } },

        { "kSignup", new List<string>{ "Signup And Login", "注册并登录" } },
        { "kSignupLink", new List<string>{ "Signup And Link", "注册并绑定" } },
        { "kSignupPhone", new List<string>{ "Signup With Phone", "手机账号注册" } },

        { "kLogin", new List<string>{ "Login", "登录" } },
        { "kLoginLink", new List<string>{ "Link And Login", "绑定并登录" } },
        { "kLoginPhone", new List<string>{ "Login With Phone", "手机账号登录" } },
        { "kLoginPhoneLink", new List<string>{ "Link With Phone", "手机账号绑定" } },

        { "kFoget", new List<string>{ "Foget Password", "忘记密码" } },
        { "kNewPasswordPlease", new List<string>{ "Write New Password Please", "请输入新密码" } },
        { "kForgetLogin", new List<string>{ "Renew Password And Login", "重置密码并登录" } },
        { "kForgetLoginLink", new List<string>{ "Renew Password And Link", "重置密码并绑定" } },
        { "kFindBackPhone", new List<string>{ "Renew Password", "手机账号找回" } },

        { "kPhoneNumberCorrect", new List<string>{ "Please enter the correct phone number", "请输入正确的手机号" } },

        { "kNetworkError", new List<string>{ "Please check the network and try again", "请检查网络后重试" } },

        { "WCodeUnknowError", new List<string>{ "Unknow error", "未知错误" } },
        { "WCodeParamError", new List<string>{ "Param error", "参数错误" } },

        { "WCodeMobileAccountExist", new List<string>{ "The phone number is exist", "手机号已存在" } },
        { "WCodeMobileVerificationCodeError", new List<string>{ "Code error", "验证码错误" } },
        { "WCodeMobileAccountNotExist", new List<string>{ "The phone number is not exist", "手机号不存在" } },

        { "WCodeTokenIsNotValid", new List<string>{ "Token error", "记号无效" } },
        { "WCodeIsNotGuestID", new List<string>{ "Not guest", "不是游客账号" } },
        { "WCodeAccountAlreadyBoundModule", new List<string>{ "The account has been linked", "该账号已绑定过游戏" } },

        { "WCodeGetVerificationCodeError", new List<string>{ "Fail to get code", "获取验证码失败" } },
        { "WCodePasswordLengthNotEnough", new List<string>{ "Please set up 6 or more passwords", "请设置6位以上的密码" } },
        { "WCodeLoginFail", new List<string>{ "Password error", "密码错误" } },

        { "WCodeServerUnderMaintenance", new List<string>{ "Server error", "服务器维护中" } },
    };

    /// <summary>
    /// Wraps the caller's callback; Invoke clears it after one run, so further calls do nothing
    /// until BuildSDK runs again.
    /// </summary>
    static Action<bool, uint, string> callBack;

    static HDSDK sdk;

    /// <summary>
    /// Keeps the object across scene loads and deactivates it, so Update and the screens stay idle
    /// until BuildSDK switches it on.
    /// </summary>
    void Awake()
    {
        sdk = this;
        DontDestroyOnLoad(gameObject);
        Debug.Log("SDK初始化");
        gameObject.SetActive(false);
    }

    void Start()
    {

    }

    void Update()
    {
        // Full opacity for one second, then a linear fade until 1.5 s, then hidden. At 1.25 s,
        // value is 0.5, so the text alpha is 0.5 and the background alpha is 100/255.
        if (tipLiteAnimate)
        {
            tipLiteDurationCurrent += Time.deltaTime;
            if (tipLiteDurationCurrent >= 1.5f)
            {
                hideTipLite();
            }
            else if (tipLiteDurationCurrent >= 1)
            {
                var value = (tipLiteDurationCurrent - 1) / 0.5f;

                var alpha = 1 - value;
                sdk.tipLiteImage.GetComponent<Image>().color = new Color(0, 0, 0, (200 / 255f) * alpha);
                sdk.tipLiteText.GetComponent<Text>().color = new Color(1, 1, 1, alpha);
            }
        }
    }

    /// <summary>
    /// Logs an error and does nothing if no instance has woken. The guest fields are stored before
    /// ShowUI so that the Init screen's Show sees them. The wrapper deactivates the SDK object
    /// before handing back the guest flag, user ID and token.
    /// </summary>
    public static void BuildSDK(string _module, LanguageType _lan, string _url, bool _guest, uint _account, string _tk, Action<bool, uint, string> _callBack)
    {
        if (sdk == null)
        {
            Debug.LogError("SDK未初始化");
            return;
        }

        sdk.gameObject.SetActive(true);

        language = _lan;

        module = _module;

        isGuest = _guest;
        accountID = _account;
        token = _tk;

        HDSDKHttp.Init(_url);
        ShowUI(UIType.Init);

        callBack = delegate (bool _isGuest, uint _userID, string _token)
        {
            if (sdk != null) sdk.gameObject.SetActive(false);
            _callBack(_isGuest, _userID, _token);
        };
    }

    /// <summary>
    /// Screens call this to finish; nulling callBack means a second call before the next BuildSDK
    /// does nothing.
    /// </summary>
    public static void Invoke(bool _isGuest, uint _userID, string _token)
    {
        if (callBack != null)
        {
            callBack(_isGuest, _userID, _token);
            callBack = null;
        }
    }

    /// <summary>
    /// Shows the one matching entry and hides all others; if _ui's value is not below uiList.Count,
    /// every screen is hidden.
    /// </summary>
    public static void ShowUI(UIType _ui)
    {
        for (int i = 0; i < sdk.uiList.Count; i++)
        {
            if (i == (int)_ui)
            {
                sdk.uiList[i].Show();
            }
            else
            {
                sdk.uiList[i].Hide();
            }
        }
    }

    /// <summary>
    /// An unknown key logs an error and returns null, and the check comes first, so even in Key
    /// mode the key must exist. The index is the enum value minus one because Key (0) has no
    /// column.
    /// </summary>
    public static string Translate(string _key)
    {
        if (!translateDic.ContainsKey(_key))
        {
            Debug.LogError("HDSDK翻译错误");
            return null;
        }

        if (language == LanguageType.Key) return _key;

        return translateDic[_key][(int)language - 1];
    }

    public static void Loading(bool _active)
    {
        sdk.loading.SetActive(_active);
    }

    /// <summary>
    /// Resets the timer and both colours, so a new message replaces one that is mid-fade. The text
    /// takes its preferred width capped at 600, and the background is that size plus 40 on each
    /// axis.
    /// </summary>
    public static void ShowTipLite(string _str)
    {
        tipLiteAnimate = true;
        tipLiteDurationCurrent = 0;
        sdk.tipLiteImage.SetActive(true);
        sdk.tipLiteImage.GetComponent<Image>().color = GlobalMath.colorWithRGBA(0, 0, 0, 200);
        sdk.tipLiteText.GetComponent<Text>().color = Color.white;
        sdk.tipLiteText.GetComponent<Text>().text = _str;
        sdk.tipLiteText.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Min(sdk.tipLiteText.GetComponent<Text>().preferredWidth, 600), sdk.tipLiteText.GetComponent<Text>().preferredHeight);
        sdk.tipLiteImage.GetComponent<RectTransform>().sizeDelta = sdk.tipLiteText.GetComponent<RectTransform>().sizeDelta + new Vector2(40, 40);
    }

    static void hideTipLite()
    {
        tipLiteAnimate = false;
        sdk.tipLiteImage.SetActive(false);
    }

    public static void ShowTip(string _context, string _btString, Action _callBack)
    {
        sdk.tip.Show(_context, _btString, _callBack);
    }

    public static void HideTip()
    {
        sdk.tip.Hide();
    }
}
