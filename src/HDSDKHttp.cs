/*
 * Sends the SDK's HTTP requests through WWW coroutines on the single HDSDKHttp instance, and
 * reports each outcome to a callback as an HttpCode with a JSONObject. Init builds every endpoint
 * URL from the base URL passed to BuildSDK. Each request starts a parallel timeout coroutine, and
 * the pending-callback list decides whether the response or the timeout calls the callback, so it
 * runs once. The endpoint helpers build a query string or JSON body; for guest sessions they add
 * the guest ID and token and use the linking endpoints.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using DG.Tweening;
using System.Text;

public class HDSDKHttp : MonoBehaviour
{
    /// <summary>
    /// Seconds before a pending request is reported as TimeOut.
    /// </summary>
    static float HttpTimeOut = 10;

    public static string phoneExistUrl;
    public static string verifyCodeUrl;
    public static string signupUrl;
    public static string loginUrl;
    public static string forgetPasswordUrl;

    public static string linkSignupUrl;
    public static string linkLoginUrl;
    public static string linkForgetPasswordUrl;

    /// <summary>
    /// Callbacks of requests still in flight. Whichever of the response or timeout coroutine finds
    /// its callback here first runs and removes it, and the other then skips it.
    /// </summary>
    static List<Action<HttpCode, JSONObject>> httpList = new List<Action<HttpCode, JSONObject>>();

    /// <summary>
    /// This is the client-side outcome, not the server's status. OK means WWW reported no error and
    /// the body was parsed; Error carries the WWW error text under "error"; TimeOut passes null
    /// JSON.
    /// </summary>
    public enum HttpCode
    {
        OK = 200,

        Error = 201,
        TimeOut = 202
    }

    static HDSDKHttp http;

    void Start()
    {
        // Get and Post start their coroutines on this instance, so they need Start to have run.
        http = GetComponent<HDSDKHttp>();
    }

    /// <summary>
    /// The paths are appended by plain concatenation, so _url must end with a slash for them to
    /// join correctly.
    /// </summary>
    public static void Init(string _url)
    {
        phoneExistUrl = _url + "api/account/mobile/exist";
        verifyCodeUrl = _url + "api/getVerificationCode";
        signupUrl = _url + "api/register/mobile";
        loginUrl = _url + "api/login/mobile";
        forgetPasswordUrl = _url + "api/forgetpsw/mobile";

        linkSignupUrl = _url + "api/bind/mobile/new";
        linkLoginUrl = _url + "api/bind/mobile/exist";
        linkForgetPasswordUrl = _url + "api/bind/mobile/forgotten";
    }

    /// <summary>
    /// StartCoroutine runs this up to its first yield at once, so _action is registered before the
    /// request coroutine checks the list. After HttpTimeOut seconds, a callback that is still
    /// pending gets TimeOut and the download is disposed.
    /// </summary>
    static IEnumerator TimeOut(WWW _www, Action<HttpCode, JSONObject> _action)
    {
        httpList.Add(_action);

        yield return new WaitForSeconds(HttpTimeOut);

        if (httpList.Contains(_action))
        {
            Debug.Log("已超时");
            _action(HttpCode.TimeOut, null);
            _www.Dispose();
            httpList.Remove(_action);
        }
    }

    public static void Get(string _url, Action<HttpCode, JSONObject> _action)
    {
        Debug.Log("HDSDK,Get:" + _url);
        http.StartCoroutine(GetNormal(_url, _action));
    }

    static IEnumerator GetNormal(string _url, Action<HttpCode, JSONObject> _action)
    {
        var www = new WWW(_url);
        http.StartCoroutine(TimeOut(www, _action));

        yield return www;

        // False when the timeout already fired; the request was disposed then, and the late result
        // is dropped.
        if (httpList.Contains(_action))
        {
            if (string.IsNullOrEmpty(www.error))
            {
                _action(HttpCode.OK, new JSONObject(www.text));
            }
            else
            {
                var json = new JSONObject();
                json.AddField("error", www.error);
                _action(HttpCode.Error, json);
            }

            www.Dispose();
            httpList.Remove(_action);
        }
    }

    public static void Post(string _url, JSONObject _json, Action<HttpCode, JSONObject> _action)
    {
        Debug.Log("HDSDK,Post:" + _url);
        http.StartCoroutine(PostNormal(_url, _json, _action));
    }

    static IEnumerator PostNormal(string _url, JSONObject _json, Action<HttpCode, JSONObject> _action)
    {
        var headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json");
        // Passing post data makes WWW send a POST; the body is the JSON text encoded as UTF-8.
        var www = new WWW(_url, Encoding.UTF8.GetBytes(_json.ToString()), headers);
        http.StartCoroutine(TimeOut(www, _action));

        yield return www;

        if (httpList.Contains(_action))
        {
            if (string.IsNullOrEmpty(www.error))
            {
                _action(HttpCode.OK, new JSONObject(www.text));
            }
            else
            {
                var json = new JSONObject();
                json.AddField("error", www.error);
                _action(HttpCode.Error, json);
            }

            www.Dispose();
            httpList.Remove(_action);
        }
    }

    public static void GetPhoneExist(string _mobile, string _module, Action<HttpCode, JSONObject> _action)
    {
        // Both values are appended to the query string as given.
        Get(phoneExistUrl + "?mobile=" + _mobile + "&module=" + _module, _action);
    }

    public static void PostVerifyCode(string _mobile, string _useage, Action<HttpCode, JSONObject> _action)
    {
        var json = new JSONObject();
        json.AddField("mobile", _mobile);
        json.AddField("usage", _useage);
        Post(verifyCodeUrl, json, _action);
    }

    /// <summary>
    /// A guest session adds the guest ID and token and goes to the bind endpoint instead of plain
    /// registration; the uint ID is cast to int, so values above 2147483647 are sent as negative
    /// numbers.
    /// </summary>
    public static void PostSignup(string _mobile, int _code, string _password, Action<HttpCode, JSONObject> _action)
    {
        var json = new JSONObject();
        json.AddField("mobile", _mobile);
        json.AddField("code", _code);
        json.AddField("password", _password);
        json.AddField("module", HDSDK.module);
        if (HDSDK.isGuest)
        {
            json.AddField("gustID", (int)HDSDK.accountID);
            json.AddField("token", HDSDK.token);
        }
        Post(HDSDK.isGuest ? linkSignupUrl : signupUrl, json, _action);
    }

    /// <summary>
    /// Same guest switch as PostSignup, to the bind-existing endpoint, without a code.
    /// </summary>
    public static void PostLogin(string _mobile, string _password, Action<HttpCode, JSONObject> _action)
    {
        var json = new JSONObject();
        json.AddField("mobile", _mobile);
        json.AddField("password", _password);
        json.AddField("module", HDSDK.module);
        if (HDSDK.isGuest)
        {
            json.AddField("gustID", (int)HDSDK.accountID);
            json.AddField("token", HDSDK.token);
        }
        Post(HDSDK.isGuest ? linkLoginUrl : loginUrl, json, _action);
    }

    /// <summary>
    /// The password is sent as newPassword; a guest session uses the bind-forgotten endpoint.
    /// </summary>
    public static void PostForget(string _mobile, int _code, string _password, Action<HttpCode, JSONObject> _action)
    {
        var json = new JSONObject();
        json.AddField("mobile", _mobile);
        json.AddField("code", _code);
        json.AddField("newPassword", _password);
        json.AddField("module", HDSDK.module);
        if (HDSDK.isGuest)
        {
            json.AddField("gustID", (int)HDSDK.accountID);
            json.AddField("token", HDSDK.token);
        }
        Post(HDSDK.isGuest ? linkForgetPasswordUrl : forgetPasswordUrl, json, _action);
    }

    /// <summary>
    /// Values of the reply's "code" field. A number missing from this enum turns into a digit
    /// string that Translate cannot find; for example, 109 becomes "109" and yields null.
    /// </summary>
    public enum ErrorCode
    {
        WCodeSuccess = 0,
        WCodeUnknowError = 1,
        WCodeParamError = 2,

        WCodeMobileAccountExist = 101,
        WCodeMobileVerificationCodeError = 102,
        WCodeMobileAccountNotExist = 103,

        WCodeTokenIsNotValid = 104,
        WCodeIsNotGuestID = 105,
        WCodeAccountAlreadyBoundModule = 106,

        WCodeGetVerificationCodeError = 107,
        WCodePasswordLengthNotEnough = 108,

        WCodeLoginFail = 111,

        WCodeServerUnderMaintenance = 112,
    }
}
