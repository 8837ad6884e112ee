using System;
using System.IO;
using System.Reflection;
using EngineHost;
using UnityEngine;
using Xunit;
using Xunit.Sdk;

[assembly: Start.NoExceptions]

// The game from its start as a player runs it: the server stand-ins on free loopback ports, the example's
// scenes, scene Init in fast mode, driven through the device lines.
public static class Start
{
    static HttpServer http;
    static int httpPort;
    static readonly TextWriter console = Console.Out;
    static Exceptions logged;

    // The exceptions the game logs (Debug.LogException: its own, or one uncaught in a frame).
    class Exceptions : StringWriter
    {
        public override void WriteLine(string value)
        {
            if (value.StartsWith("Exception: "))
            {
                base.WriteLine(value);
            }
        }
    }

    // A test that went through the start fails when the game logged an exception on the way.
    public class NoExceptionsAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo test)
        {
            string log = logged?.ToString() ?? "";
            logged = null;
            Console.SetOut(console);
            Assert.True(log == "", log);
        }
    }

    // The title tap and the guest button: scene Main with a built floor. Back: the game started again with the
    // guest account it stored.
    public static void GuestToMain(bool back = false)
    {
        Boot(back);
        Host.LoadScene("Init");
        Assert.True(Host.RunUntil(() => Host.Device("click Init").StartsWith("clicked") && Shows("guestBT"), 60));
        Host.Device("click guestBT");
        Assert.True(Host.RunUntil(() => GlobalController.isLoad && RoomManager.roomData != null && GlobalGame.isPlaying, 120));
    }

    // A first start with no stored account (back: with the stored one): the servers up, the example's scenes
    // registered, scene Init not yet loaded.
    public static void Boot(bool back = false)
    {
        Host.Reset();
        Console.SetOut(logged = new Exceptions());
        if (back)
        {
            Host.ReloadPlayerPrefs();
        }
        else
        {
            PlayerPrefs.DeleteAll();
        }
        // Statics of an earlier game: Init makes its kept prefabs (sdk, loading, tips) once per process, and
        // scene Main's controller, play and floor stay loaded; the reset dropped their objects.
        GlobalGame.isLoad = false;
        GlobalController.isLoad = false;
        GlobalGame.isPlaying = false;
        GlobalGame.isBoss = GlobalGame.BossStatusType.Not;
        // What the game's own restart (GlobalGame.RestartGame) clears: a guide or a cave left open stops the next game's taps,
        // a timer left running fires on the last game's objects.
        GlobalGame.bossBattle = GlobalGame.isCave = GlobalGame.isPick = GlobalGame.isVideo = GlobalGame.isGuide = GlobalGame.isOffline = GlobalGame.isSettle = false;
        GlobalTimers.Clear();
        RoomManager.roomData = null;
        if (Stand.Server == null)
        {
            Stand.Server = new GameServer(Stand.Users, 0).Start();
        }
        if (http == null)
        {
            httpPort = HttpTests.FreePort();
            http = new HttpServer(Stand.Users, httpPort, Stand.Server.Port);
            http.Start();
        }
        Example.Setup("http://127.0.0.1:" + httpPort + "/");
    }

    public static bool Shows(string name)
    {
        return Host.Device("list").Contains(name);
    }
}
