// Stand-in for the game's HTTP servers: version and server info, URL config, the sign-in panel's account server (HDSDK) and the pay server, which never pays.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using Code = HDSDKHttp.ErrorCode;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

public class HttpServer
{
    readonly Users _users;
    readonly int _httpPort;
    readonly int _tcpPort;
    readonly HttpListener _listener = new HttpListener();
    readonly Dictionary<string, int> _codes = new Dictionary<string, int>();
    readonly Random _random = new Random();

    // the last verification code sent (printed on the console too)
    internal int LastCode;

    public HttpServer(Users users, int httpPort, int tcpPort)
    {
        _users = users;
        _httpPort = httpPort;
        _tcpPort = tcpPort;
    }

    string Base
    {
        get { return "http://127.0.0.1:" + _httpPort + "/"; }
    }

    public void Start()
    {
        _listener.Prefixes.Add(Base);
        _listener.Start();
        new Thread(Loop) { IsBackground = true, Name = "http" }.Start();
        Console.WriteLine("http: listening on " + Base);
    }

    public void Stop()
    {
        _listener.Close();
    }

    void Loop()
    {
        while (true)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = _listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                Handle(ctx);
            }
            catch (Exception e)
            {
                Console.WriteLine("http: " + e.Message);
                ctx.Response.Abort();
            }
        }
    }

    void Handle(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath.Trim('/');
        JsonObject body = null;
        if (ctx.Request.HasEntityBody)
        {
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                body = JsonNode.Parse(reader.ReadToEnd()) as JsonObject;
            }
        }
        Console.WriteLine("http: " + ctx.Request.HttpMethod + " " + path);
        JsonNode reply;
        lock (_codes)
        {
            reply = Answer(path, ctx.Request.QueryString, body ?? new JsonObject());
        }
        if (reply == null)
        {
            ctx.Response.StatusCode = 404;
            ctx.Response.Close();
            return;
        }
        byte[] bytes = Encoding.UTF8.GetBytes(reply.ToJsonString());
        ctx.Response.ContentType = "application/json";
        ctx.Response.Close(bytes, false);
    }

    JsonNode Answer(string path, NameValueCollection query, JsonObject b)
    {
        // order and receipt checks of every pay path: nothing bought with money is granted
        if (path.StartsWith("api/pay/"))
        {
            return new JsonObject { ["code"] = "FAIL" };
        }
        switch (path)
        {
            case "update/minelost/version.json":
                return new JsonObject { ["version"] = UnityEngine.Application.version, ["desc"] = "", ["isMust"] = false, ["updateUrl"] = "" };
            case "api/serverinfo":
                return Ok(new JsonObject { ["address"] = "127.0.0.1", ["port"] = _tcpPort });
            case "config/url/minelost":
                return new JsonObject { ["forum"] = Base + "forum", ["recharge"] = Base + "api/pay/order", ["share"] = Base + "share" };
            case "forum":
            case "share":
                return new JsonObject { ["page"] = path };
            case "api/account/mobile/exist":
                User u = _users.ByMobile(query["mobile"]);
                return Ok(new JsonObject { ["isExist"] = u != null, ["isModuleBound"] = u != null && u.Data != null });
            case "api/getVerificationCode":
                return SendCode(Str(b, "mobile"), Str(b, "usage"));
            case "api/register/mobile":
                return Register(b, false);
            case "api/bind/mobile/new":
                return Register(b, true);
            case "api/login/mobile":
                return Login(b, false, false);
            case "api/bind/mobile/exist":
                return Login(b, true, false);
            case "api/forgetpsw/mobile":
                return Login(b, false, true);
            case "api/bind/mobile/forgotten":
                return Login(b, true, true);
        }
        return null;
    }

    JsonNode SendCode(string mobile, string usage)
    {
        if (mobile == null || !Regex.IsMatch(mobile, @"^1\d{10}$"))
        {
            return Error(Code.WCodeParamError);
        }
        bool exists = _users.ByMobile(mobile) != null;
        if (usage == "register" && exists)
        {
            return Error(Code.WCodeMobileAccountExist);
        }
        if (usage == "forgetPassword" && !exists)
        {
            return Error(Code.WCodeMobileAccountNotExist);
        }
        if (usage != "register" && usage != "forgetPassword")
        {
            return Error(Code.WCodeGetVerificationCodeError);
        }
        LastCode = _random.Next(100000, 1000000);
        _codes[usage + ":" + mobile] = LastCode;
        Console.WriteLine("http: verification code for " + mobile + " (" + usage + "): " + LastCode);
        return new JsonObject { ["code"] = 0 };
    }

    // register/mobile, and bind/mobile/new where the guest becomes the phone account
    JsonNode Register(JsonObject b, bool bind)
    {
        User guest = null;
        JsonNode error = bind ? CheckGuest(b, out guest) : null;
        string mobile = Str(b, "mobile");
        string password = Str(b, "password");
        if (error != null)
        {
            return error;
        }
        if (_users.ByMobile(mobile) != null)
        {
            return Error(Code.WCodeMobileAccountExist);
        }
        if (password == null || password.Length < 6)
        {
            return Error(Code.WCodePasswordLengthNotEnough);
        }
        if (!TakeCode("register", mobile, b))
        {
            return Error(Code.WCodeMobileVerificationCodeError);
        }
        User u = guest ?? _users.Register(mobile, password);
        u.Mobile = mobile;
        u.Password = password;
        u.Guest = false;
        return Signed(u);
    }

    // login/mobile and forgetpsw/mobile (forget: a code and a new password); bind: the guest's game goes to the phone account
    JsonNode Login(JsonObject b, bool bind, bool forget)
    {
        User guest = null;
        JsonNode error = bind ? CheckGuest(b, out guest) : null;
        User u = _users.ByMobile(Str(b, "mobile"));
        string password = Str(b, forget ? "newPassword" : "password");
        if (error != null)
        {
            return error;
        }
        if (u == null)
        {
            return Error(Code.WCodeMobileAccountNotExist);
        }
        if (forget && (password == null || password.Length < 6))
        {
            return Error(Code.WCodePasswordLengthNotEnough);
        }
        if (!forget && u.Password != password)
        {
            return Error(Code.WCodeLoginFail);
        }
        if (bind && u.Data != null)
        {
            return Error(Code.WCodeAccountAlreadyBoundModule);
        }
        if (forget && !TakeCode("forgetPassword", u.Mobile, b))
        {
            return Error(Code.WCodeMobileVerificationCodeError);
        }
        u.Password = password;
        if (bind)
        {
            u.Data = guest.Data;
            guest.Data = null;
            _users.NewToken(guest);
        }
        return Signed(u);
    }

    // the guest of a bind form, or the error to answer
    JsonNode CheckGuest(JsonObject b, out User guest)
    {
        long id = (long)Num(b, "gustID");
        guest = _users.ById(id);
        if (!_users.CheckToken(id, Str(b, "token")))
        {
            return Error(Code.WCodeTokenIsNotValid);
        }
        if (!guest.Guest)
        {
            return Error(Code.WCodeIsNotGuestID);
        }
        return null;
    }

    bool TakeCode(string usage, string mobile, JsonObject b)
    {
        int code;
        if (mobile == null || !_codes.TryGetValue(usage + ":" + mobile, out code) || code != (int)Num(b, "code"))
        {
            return false;
        }
        _codes.Remove(usage + ":" + mobile);
        return true;
    }

    JsonNode Signed(User u)
    {
        return Ok(new JsonObject { ["user_id"] = u.Id, ["token"] = _users.NewToken(u) });
    }

    static JsonNode Ok(JsonObject data)
    {
        return new JsonObject { ["code"] = 0, ["data"] = data };
    }

    static JsonNode Error(Code code)
    {
        return new JsonObject { ["code"] = (int)code };
    }

    static string Str(JsonObject b, string key)
    {
        JsonNode n = b[key];
        return n == null ? null : n.ToString();
    }

    static double Num(JsonObject b, string key)
    {
        double d;
        double.TryParse(Str(b, key), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        return d;
    }
}
