/*
 * Runs GET and POST requests with Unity's WWW on coroutines hosted by one persistent GameObject,
 * and reports each result once to a callback as a code plus a JSON object. Every request starts
 * two coroutines. A TimeOut watcher registers the callback in the shared httpList and waits
 * HttpTimeOut seconds, while the request coroutine waits for the response. Whichever finishes
 * while the callback is still listed invokes it, disposes the WWW and removes the callback, so the
 * other one then does nothing. The payment helpers build URLs or JSON bodies and feed them into
 * the same GET and POST paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// GlobalHttp,全局http请求
/// </summary>
public class GlobalHttp : MonoBehaviour
{
    //httpList中的内容为未返回的请求的action,请求返回时会从httpList中移除action,防止返回时超时的发生
    private static float HttpTimeOut = 10f;
    /// <summary>
    /// Callbacks of requests still in flight; membership decides whether a late response or a late
    /// timeout may still report.
    /// </summary>
    private static List<Action<HttpCode, JSONObject>> httpList = new List<Action<HttpCode, JSONObject>>();

    public enum HttpCode
    {
        OK = 200,
        Error = 201,
        TimeOut = 202

    }
    static GlobalHttp http;

    /// <summary>
    /// Runs on first use of the class; the component it adds hosts every StartCoroutine call here,
    /// and DontDestroyOnLoad keeps it alive across scene loads.
    /// </summary>
    static GlobalHttp()
    {
        //初始化
        GameObject httpObj = new GameObject("GlobalHttp");
        DontDestroyOnLoad(httpObj);
        http = httpObj.AddComponent<GlobalHttp>();
    }

    /// <summary>
    /// Started through StartCoroutine, this runs up to its first yield at once, so the callback is
    /// in httpList before the request coroutine begins waiting on the response.
    /// </summary>
    static IEnumerator TimeOut(WWW _www, Action<HttpCode, JSONObject> _action)
    {

        httpList.Add(_action);
        yield return new WaitForSeconds(HttpTimeOut);
        if (httpList.Contains(_action))//如果一直未移除则超时
        {
            Debug.Log("已超时");
            _action(HttpCode.TimeOut, null);
            _www.Dispose();
            httpList.Remove(_action);
        }
    }

    public static void Get(string _url, Action<HttpCode, JSONObject> _action)//get请求
    {
        Debug.Log("GlobalHttp,Get:" + _url);
        http.StartCoroutine(GetNormal(_url, _action));
    }

    static IEnumerator GetNormal(string _url, Action<HttpCode, JSONObject> _action)
    {
        WWW www = new WWW(_url);
        // Must start before the yield below so the callback is registered; otherwise the check
        // after the response would find no entry and drop the result.
        http.StartCoroutine(TimeOut(www, _action));
        yield return www;
        // False when TimeOut already fired and removed the callback, so a response arriving after
        // the time limit is ignored.
        if (httpList.Contains(_action))
        {
            if (string.IsNullOrEmpty(www.error))
            {
                _action(HttpCode.OK, new JSONObject(www.text));
            }
            else
            {
                // Failures are reported with a JSON object holding the WWW error text under
                // "error", rather than with null.
                JSONObject error = new JSONObject();
                error.AddField("error", www.error);
                _action(HttpCode.Error, error);
            }

            www.Dispose();
            httpList.Remove(_action);
        }

    }



    public static void Post(string _url, JSONObject _json, Action<HttpCode, JSONObject> _action)//post请求
    {
        Debug.Log("GlobalHttp,Post:" + _url + "\n" + _json.ToString());
        http.StartCoroutine(PostNormal(_url, _json, _action));

    }

    static IEnumerator PostNormal(string _url, JSONObject _json, Action<HttpCode, JSONObject> _action)
    {
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json");
        // The body is the JSON text encoded as UTF-8 and sent with a JSON content type.
        WWW www = new WWW(_url, Encoding.UTF8.GetBytes(_json.ToString()), headers);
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
                JSONObject error = new JSONObject();
                error.AddField("error", www.error);
                _action(HttpCode.Error, error);
            }

            www.Dispose();
            httpList.Remove(_action);
        }

    }

    public static void GetServerInfo(string url, string module, Action<HttpCode, JSONObject> action)
    {
        // For example, url "info" and module "m" give "info?module=m"; the module value is
        // appended exactly as given.
        url += "?";
        url = url + "module=" + module;
        Get(url, action);
    }

    public static void GetCheckWX(long orderID, Action<HttpCode, JSONObject> action)
    {
        // Starts GetNormal directly, so no request log line is written; the order ID is appended
        // to the check URL with no separator.
        http.StartCoroutine(GetNormal(GlobalConfig.PayCheckUrl + orderID, action));
    }

    public static void PostCheckALI(string result, Action<HttpCode, JSONObject> action)
    {
        JSONObject json = new JSONObject(result);
        http.StartCoroutine(PostNormal(GlobalConfig.PayCheckALIUrl, json, action));
    }

    /// <summary>
    /// 向支付服务器Post请求
    /// </summary>
    /// <param name="platform">支付平台</param>
    /// <param name="product">产品</param>
    /// <param name="userID">用户ID</param>
    /// <param name="module">游戏模块</param>
    /// <param name="userdata">用户数据</param>
    /// <param name="action">回调</param>
    public static void PostPay(GlobalPay.PayPlatform platform, GlobalConfig.PayProductType product, uint userID, string module, JSONObject userdata, Action<HttpCode, JSONObject> action)
    {
        string appID = string.Empty;
        JSONObject jsc;
        // PAYPLE matches no case, so appID stays empty for it.
        switch (platform)
        {
            case GlobalPay.PayPlatform.WEIXIN:
                appID = GameConfig.AppID_WX;
                break;

            case GlobalPay.PayPlatform.ALIPAY:
                appID = GameConfig.AppID_ALI;
                break;

        }

        jsc = new JSONObject();
        jsc.AddField("serialId", GameConfig.udid);
        jsc.AddField("gwType", platform.ToString());
        jsc.AddField("productId", (int)product);
        jsc.AddField("deviceId", GameConfig.udid);
        jsc.AddField("deviceType", "Android");
        jsc.AddField("appid", appID);
        jsc.AddField("userId", (int)userID);
        jsc.AddField("module", module);
        // The attach field is present only when user data was given.
        if (userdata != null)
        {
            jsc.AddField("attach", userdata);
        }

        GlobalHttp.Post(GameConfig.payUrl, jsc, action);

    }

    public static void PostCheckIOS(string result, Action<HttpCode, JSONObject> action)
    {
        JSONObject json = new JSONObject(result);
        http.StartCoroutine(PostNormal(GlobalConfig.IAPUrl, json, action));
    }

}
