using System;
using System.Collections;
using EngineHost;
using Net;
using Protocol;
using UnityEngine;
using Xunit;

// The game server stand-in for the model tests: one server on a free loopback port, a new guest signed in
// through the game's own path, and a model's request run to its reply on the engine's fast loop.
public static class Stand
{
    public static readonly Users Users = new Users();
    public static GameServer Server;
    public static NetClientState State;
    static Runner runner;

    class Runner : MonoBehaviour
    {
    }

    // Resets the engine, signs a new guest in and loads the config and its data; returns the server's record.
    public static User SignIn()
    {
        Host.Reset();
        if (Server == null)
        {
            Server = new GameServer(Users, 0).Start();
        }
        runner = new GameObject("runner").AddComponent<Runner>();
        GlobalNet.Init("127.0.0.1", Server.Port);
        State = NetClientState.DISCONNECTED;
        GlobalNet.Connect(s => State = s);
        Assert.True(Host.RunUntil(() => State == NetClientState.CONNECTED, 600));
        Run(GlobalNet.RequestGuestAccount(() => { }));
        Assert.Equal(0, Ask<LoginResp>(cb => LoginModel.Request(GlobalPrefs.Account(), GlobalPrefs.Token(), cb)).Br.Code);
        GlobalGame.isPlaying = true;
        Run(GlobalNet.RequestClientConfig());
        Reload();
        return Users.ById(GlobalPrefs.Account());
    }

    // The player's data again from the server, into GlobalData.
    public static void Reload()
    {
        Run(GlobalNet.RequestUserData());
    }

    public static T Ask<T>(Func<Action<T>, IEnumerator> request) where T : class
    {
        T reply = null;
        Run(request(r => reply = r));
        return reply;
    }

    public static void Run(IEnumerator routine)
    {
        bool done = false;
        runner.StartCoroutine(Then(routine, () => done = true));
        Assert.True(Host.RunUntil(() => done, 600));
    }

    internal static IEnumerator Then(IEnumerator routine, Action then)
    {
        yield return routine;
        then();
    }

    public static MinerData Miner(User u, int id, GlobalConfig.QualityType q, bool hired, int star = 0)
    {
        MinerData m = new MinerData { Id = id, Type = (int)GlobalConfig.MinerType.Gold, Quality = (int)q, Level = 1, Name = "", Status = hired, Star = star, Value = 1 };
        u.Data.Miners.Add(m);
        return m;
    }

    public static ChestData Chest(User u, int id, GlobalConfig.QualityType q)
    {
        ChestData c = new ChestData { Id = id, Quality = (int)q, Layer = 1, ItemTypePool = { 3 } };
        u.Data.Chests.Add(c);
        return c;
    }
}
