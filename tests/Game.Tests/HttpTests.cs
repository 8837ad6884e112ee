using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using EngineHost;
using UnityEngine;
using Xunit;

// The sign-in panel's HTTP (HDSDKHttp) over the engine's WWW and JSONObject, against a local listener.
[Collection("engine")]
public class HttpTests
{
    public HttpTests()
    {
        Host.Reset();
        new GameObject("sdk").AddComponent<HDSDKHttp>();
        Host.Step();
    }

    internal static int FreePort()
    {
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
        Task.Run(() =>
        {
            HttpListenerContext c = listener.GetContext();
            asked = c.Request.Url.PathAndQuery;
            byte[] body = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"isExist\":true,\"user_id\":4000000001}}");
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        });
        HDSDKHttp.Init("http://127.0.0.1:" + port + "/");
        HDSDKHttp.HttpCode code = 0;
        JSONObject json = null;
        HDSDKHttp.GetPhoneExist("13800000000", "game", (c, j) => { code = c; json = j; });
        Assert.True(Host.RunUntil(() => json != null, 10f));
        Assert.Equal(HDSDKHttp.HttpCode.OK, code);
        Assert.Equal("/api/account/mobile/exist?mobile=13800000000&module=game", asked);
        Assert.True(json.GetField("data").GetField("isExist").b);
        Assert.Equal(4000000001u, (uint)json.GetField("data").GetField("user_id").n);
    }

    [Fact]
    public void NoAnswerEndsInTimeOut()
    {
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        try
        {
            HDSDKHttp.Init("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
            HDSDKHttp.HttpCode code = 0;
            bool called = false;
            HDSDKHttp.GetPhoneExist("13800000000", "game", (c, j) => { code = c; called = true; });
            Assert.False(Host.RunUntil(() => called, 9f));
            Assert.True(Host.RunUntil(() => called, 2f));
            Assert.Equal(HDSDKHttp.HttpCode.TimeOut, code);
        }
        finally
        {
            silent.Stop();
        }
    }
}
