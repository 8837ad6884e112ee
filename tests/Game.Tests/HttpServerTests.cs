using System;
using EngineHost;
using Net;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Code = HDSDKHttp.ErrorCode;

// The HTTP stand-in (stubs/Server) through the game's own callers: the game check, the sign-in panel's requests, pay; and the ad wrapper.
[Collection("engine")]
public class HttpServerTests : IDisposable
{
    /// <summary>
    /// One Users store is shared by both servers. A token issued over HTTP can therefore log in to
    /// the game server, and the tests can read and edit accounts directly.
    /// </summary>
    readonly Users users = new Users();
    HttpServer http;
    GameServer game;
    HDSDKHttp sdk;
    GlobalTips tips;
    GlobalPay pay;
    FreeBT free;
    string url;

    // Both servers on free ports, and the sign-in panel's HTTP object awake.
    void Start()
    {
        Host.Reset();
        int httpPort = HttpTests.FreePort();
        url = "http://127.0.0.1:" + httpPort + "/";
        // Port 0 lets the game server take any free port. The HTTP server is given that port so it
        // can hand it out.
        game = new GameServer(users, 0).Start();
        http = new HttpServer(users, httpPort, game.Port);
        http.Start();
        Scene();
        HDSDKHttp.Init(url);
        HDSDK.module = "minelost";
        HDSDK.isGuest = false;
    }

    // What the scenes hold for these callers, placeholders filling their fields.
    void Scene()
    {
        // The scene supplies the loading, tips and pay objects that the callers look for, plus the
        // sign-in panel's HDSDKHttp that runs the login coroutine.
        Host.RegisterScene("http", () =>
        {
            sdk = new GameObject("sdk").AddComponent<HDSDKHttp>();
            new GameObject("loading").AddComponent<GlobalLoading>();
            tips = new GameObject("tips").AddComponent<GlobalTips>();
            pay = new GameObject("pay").AddComponent<GlobalPay>();
            foreach (GlobalPay.PayPlatform p in Enum.GetValues(typeof(GlobalPay.PayPlatform)))
            {
                // One button per pay platform, in enum order, so that a platform's value indexes
                // its button.
                pay.plantforms.Add(new GameObject(p.ToString(), typeof(Button)));
            }
            free = new GameObject("free", typeof(Button)).AddComponent<FreeBT>();
        });
        Host.LoadScene("http");
        Host.Step();
    }

    public void Dispose()
    {
        GlobalNet.Disconnect();
        // The null checks are needed because the ad test never calls Start, which leaves http and
        // game unset.
        http?.Stop();
        game?.Stop();
    }

    JSONObject Call(Action<Action<HDSDKHttp.HttpCode, JSONObject>> send)
    {
        JSONObject reply = null;
        // Any reply that is not OK becomes an empty JSONObject. That keeps reply non-null, so the
        // wait still ends and the assert that follows fails on its content.
        send((code, json) => reply = code == HDSDKHttp.HttpCode.OK ? json : new JSONObject());
        Assert.True(Host.RunUntil(() => reply != null, 20));
        return reply;
    }

    static int CodeOf(JSONObject reply)
    {
        return (int)reply.GetField("code").n;
    }

    // A signed-in reply: its user id and token log in to the game server.
    long AssertSigned(JSONObject reply)
    {
        Assert.Equal(0, CodeOf(reply));
        long id = (long)reply.GetField("data").GetField("user_id").n;
        string token = reply.GetField("data").GetField("token").str;
        // The token must be one that the shared store accepts before it is tried against the game
        // server.
        Assert.True(users.CheckToken(id, token));
        GlobalNet.Init("127.0.0.1", game.Port);
        GlobalNet.Connect(s => { });
        LoginResp resp = null;
        sdk.StartCoroutine(LoginModel.Request((uint)id, token, r => resp = r));
        Assert.True(Host.RunUntil(() => resp != null, 20));
        // The connection is closed before the assert, so a failed login does not leave it open for
        // the next test.
        GlobalNet.Disconnect();
        Assert.Equal(0, resp.Br.Code);
        return id;
    }

    [Fact]
    public void SignUpLogInAndForgottenPassword()
    {
        Start();
        string mobile = "13800000001";
        Assert.False(Call(a => HDSDKHttp.GetPhoneExist(mobile, "minelost", a)).GetField("data").GetField("isExist").b);
        Assert.Equal(0, CodeOf(Call(a => HDSDKHttp.PostVerifyCode(mobile, "register", a))));
        int code = http.LastCode;
        // code + 1 is a wrong code, and "short" is refused for its length before the valid sign-up
        // goes through.
        Assert.Equal((int)Code.WCodeMobileVerificationCodeError, CodeOf(Call(a => HDSDKHttp.PostSignup(mobile, code + 1, "secret1", a))));
        Assert.Equal((int)Code.WCodePasswordLengthNotEnough, CodeOf(Call(a => HDSDKHttp.PostSignup(mobile, code, "short", a))));
        long id = AssertSigned(Call(a => HDSDKHttp.PostSignup(mobile, code, "secret1", a)));

        Assert.Equal((int)Code.WCodeLoginFail, CodeOf(Call(a => HDSDKHttp.PostLogin(mobile, "secret2", a))));
        Assert.Equal(id, AssertSigned(Call(a => HDSDKHttp.PostLogin(mobile, "secret1", a))));

        Assert.Equal(0, CodeOf(Call(a => HDSDKHttp.PostVerifyCode(mobile, "forgetPassword", a))));
        // The forgotten-password flow sets the new password and signs in as the same account; the
        // old password no longer works after it.
        Assert.Equal(id, AssertSigned(Call(a => HDSDKHttp.PostForget(mobile, http.LastCode, "secret2", a))));
        Assert.Equal(id, AssertSigned(Call(a => HDSDKHttp.PostLogin(mobile, "secret2", a))));
    }

    [Fact]
    public void GuestBindsToANewOrAnExistingPhoneAndKeepsItsGame()
    {
        Start();
        User guest = users.NewGuest();
        HDSDK.isGuest = true;
        HDSDK.accountID = (uint)guest.Id;
        HDSDK.token = guest.Token;
        Assert.Equal(0, CodeOf(Call(a => HDSDKHttp.PostVerifyCode("13800000002", "register", a))));
        // Signing up while signed in as a guest turns the guest into the phone account, so the
        // reply carries the guest's id.
        Assert.Equal(guest.Id, AssertSigned(Call(a => HDSDKHttp.PostSignup("13800000002", http.LastCode, "secret1", a))));

        User phone = users.Register("13800000003", "secret3");
        User guest2 = users.NewGuest();
        guest2.Data = new PlayerData { Diamond = 7 };
        HDSDK.accountID = (uint)guest2.Id;
        HDSDK.token = guest2.Token;
        Assert.Equal(phone.Id, AssertSigned(Call(a => HDSDKHttp.PostLogin("13800000003", "secret3", a))));
        // Binding a guest to a phone that already exists signs in as that phone's account and
        // moves the guest's game data onto it.
        Assert.Equal(7, phone.Data.Diamond);
        // the guest's token is spent: a second bind is refused
        Assert.Equal((int)Code.WCodeTokenIsNotValid, CodeOf(Call(a => HDSDKHttp.PostLogin("13800000003", "secret3", a))));
    }

    [Fact]
    public void GameCheckFindsTheGameServerAndTheUrls()
    {
        Start();
        GameConfig.HttpVersionURL = url + "update/minelost/version.json";
        GameConfig.HttpServerInfoURL = url + "api/serverinfo";
        GameConfig.HttpUrlConfigURL = url + "config/url/minelost";
        bool done = false;
        GlobalGame.GameCheck(() => done = true);
        Assert.True(Host.RunUntil(() => done, 60));
        Assert.Equal(url + "api/pay/order", GameConfig.payUrl);
        Assert.Equal(url + "forum", GameConfig.forumUrl);
        Assert.Equal(url + "share", GameConfig.shareUrl);
        NetClientState state = NetClientState.DISCONNECTED;
        // GlobalNet is not initialised in this test, so the connect relies on the game server
        // address that the check obtained.
        GlobalNet.Connect(s => state = s);
        Assert.True(Host.RunUntil(() => state == NetClientState.CONNECTED, 20));
    }

    [Fact]
    public void APayOrderAndAReceiptAreRefusedAndTheGameSaysSo()
    {
        Start();
        GameConfig.HttpURL = url;
        GameConfig.payUrl = url + "api/pay/order";
        bool? paid = null;
        GlobalPay.ShowPay(GlobalConfig.PayProductType.DiamondBag, null, ok => paid = ok);
        pay.plantforms[(int)GlobalPay.PayPlatform.WEIXIN].GetComponent<Button>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => paid != null, 20));
        Assert.False(paid);
        Assert.True(tips.tipLiteObject.activeSelf);

        JSONObject receipt = null;
        GlobalHttp.PostCheckIOS("{\"receipt\":\"x\"}", (code, json) => receipt = json);
        Assert.True(Host.RunUntil(() => receipt != null, 20));
        // The receipt check replies with the string "FAIL" in its code field, not a number.
        Assert.Equal("FAIL", receipt.GetField("code").str);
    }

    [Fact]
    public void AWatchedAdSendsItsRewardRequest()
    {
        // This test uses Stand's signed-in game server and only builds the scene, which gives it
        // the FreeBT button.
        Stand.SignIn();
        Scene();
        GameConfig.PayConfig diamond = new GameConfig.PayConfig("Diamond-0-diamond");
        diamond.productType = GlobalConfig.PayProductType.Diamond;
        // The free button is built for a Diamond product in its Normal state. Do then plays the ad
        // and sends the reward request, and the server answers with a NotifyBuyResult event.
        free.Build(diamond, FreeBT.FreeStatusType.Normal, null);
        NotifyBuyResult reward = null;
        bool? watched = null;
        NotifyBuyResultModel.Event(n => reward = n);
        free.Do(ok => watched = ok);
        Assert.True(Host.RunUntil(() => reward != null, 60));
        Assert.True(watched);
        Assert.Equal(NotifyBuyResultType.WatchAdsReward, reward.Type);
    }
}
