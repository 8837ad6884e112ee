using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using EngineHost;
using UnityEngine;
using Xunit;

// The game's HTTP (GlobalHttp) over the engine's WWW and JSONObject, against a local listener; GlobalPrefs over PlayerPrefs.
[Collection("engine")]
public class HttpTests
{
    public HttpTests()
    {
        Host.Reset();
    }

    internal static int FreePort()
    {
        // Listening on port 0 lets the system pick a free port. The listener is stopped right away
        // and only the number is kept.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void GetHandsTheReplyToTheCallbackAsJson()
    {
        int port = FreePort();
        using HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        string asked = null;
        // The listener answers one request on a background task and records the path and query it
        // was asked for.
        Task.Run(() =>
        {
            HttpListenerContext c = listener.GetContext();
            asked = c.Request.Url.PathAndQuery;
            byte[] body = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"isExist\":true,\"user_id\":4000000001}}");
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        });
        GlobalHttp.HttpCode code = 0;
        JSONObject json = null;
        GlobalHttp.Get("http://127.0.0.1:" + port + "/api/account/mobile/exist?mobile=13800000000&module=game", (c, j) => { code = c; json = j; });
        Assert.True(Host.RunUntil(() => json != null, 10f));
        Assert.Equal(GlobalHttp.HttpCode.OK, code);
        Assert.Equal("/api/account/mobile/exist?mobile=13800000000&module=game", asked);
        Assert.True(json.GetField("data").GetField("isExist").b);
        // 4000000001 is larger than int.MaxValue, so this checks that the number still reads back
        // exactly as a uint.
        Assert.Equal(4000000001u, (uint)json.GetField("data").GetField("user_id").n);
    }

    [Fact]
    public void NoAnswerEndsInTimeOut()
    {
        // The socket listens but never accepts, so the request connects and then gets no answer.
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        try
        {
            GlobalHttp.HttpCode code = 0;
            bool called = false;
            GlobalHttp.Get("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/", (c, j) => { code = c; called = true; });
            // No callback within the first 9, one within 2 more: the time-out lands between those
            // two points of host time.
            Assert.False(Host.RunUntil(() => called, 9f));
            Assert.True(Host.RunUntil(() => called, 2f));
            Assert.Equal(GlobalHttp.HttpCode.TimeOut, code);
        }
        finally
        {
            silent.Stop();
        }
    }

    [Fact]
    public void PrefsSurviveANewLoad()
    {
        GlobalPrefs.Account(4000000001u);
        GlobalPrefs.Token("token");
        GlobalPrefs.Guest(true);
        // Reloading PlayerPrefs in the host shows the values come from what was stored, not from
        // memory.
        Host.ReloadPlayerPrefs();
        Assert.Equal(4000000001u, GlobalPrefs.Account());
        Assert.Equal("token", GlobalPrefs.Token());
        Assert.True(GlobalPrefs.IsGuest());
    }
}
