// Stand-in for the game's TCP game server: framed protobuf on 127.0.0.1, one Protocol.PlayerData per user id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using Net;
using Proto;
using Protocol;

public partial class GameServer
{
    // Reply codes: the client tests 0 (ok), 3 (already logged in) and 4 (banned); the rest only mean "not done".
    const int Ok = 0, NoLogin = 1, Unknown = 2, NoDiamond = 5, NotNow = 6;

    // One player's record and what the server keeps beside it.
    class Player
    {
        public User User;
        public PlayerData Data;
        public Session Session;             // the newest connection
        public Protocol.RandomRoom Room;    // the last room sent, for ExploreMapReq
        public int NextId = 1;              // ids of miners and chests
        public long DailyNext, ShareNext;
        public int DailyIndex;
        public OfflineRewardResp Offline;   // the offline reward last offered, which an ad doubles
    }

    class Session
    {
        public TcpClient Client;
        public Player Player;

        public void Send(IMessage msg)
        {
            try
            {
                lock (this)
                {
                    NetManager.Write(Client.GetStream(), msg);
                }
            }
            catch (Exception)
            {
                Client.Close();
            }
        }
    }

    readonly Users users;
    readonly int port;
    readonly Dictionary<long, Player> players = new Dictionary<long, Player>();
    readonly Dictionary<Type, Func<Session, IMessage, IMessage>> handlers;
    readonly Random random = new Random();
    readonly Config config;
    TcpListener listener;
    static bool ownsGameData;

    public GameServer(Users users, int port)
    {
        this.users = users;
        this.port = port;
        config = MakeConfig();
        handlers = MakeHandlers();
        // The names table, read once in the process: the name keys of found and offered miners (GlobalCSV.RandomNameKey).
        IEnumerator csv = GlobalCSV.Initialize(null);
        while (csv.MoveNext())
        {
        }
    }

    // The bound port (a port of 0 picks a free one).
    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public GameServer Start()
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
        return this;
    }

    public void Stop()
    {
        listener.Stop();
        lock (players)
        {
            foreach (Player p in players.Values)
            {
                if (p.Session != null)
                {
                    p.Session.Client.Close();
                }
            }
        }
    }

    void Accept()
    {
        while (true)
        {
            TcpClient c;
            try
            {
                c = listener.AcceptTcpClient();
            }
            catch (Exception)
            {
                return;
            }
            Session s = new Session { Client = c };
            new Thread(() => Serve(s)) { IsBackground = true }.Start();
        }
    }

    void Serve(Session s)
    {
        try
        {
            while (true)
            {
                IMessage req = NetManager.Read(s.Client.GetStream());
                Func<Session, IMessage, IMessage> handler;
                if (req == null || !handlers.TryGetValue(req.GetType(), out handler))
                {
                    continue;
                }
                IMessage resp;
                if (s.Player == null && !(req is GuestAccountReq || req is LoginReq || req is ServerTimestampReq))
                {
                    resp = Fail(req, NoLogin);
                }
                else if (s.Player == null)
                {
                    resp = handler(s, req);
                }
                else
                {
                    lock (s.Player)
                    {
                        resp = handler(s, req);
                    }
                }
                if (resp != null)
                {
                    s.Send(resp);
                }
            }
        }
        catch (Exception e)
        {
            if (!(e is System.IO.IOException || e is ObjectDisposedException || e is SocketException))
            {
                Console.WriteLine("game server: " + e);
            }
        }
        s.Client.Close();
        if (s.Player != null)
        {
            s.Player.User.LastSeen = Now();
        }
    }

    // Logs the session in as the token's user, kicking an older connection of the same user.
    IMessage Login(Session s, LoginReq req)
    {
        if (!users.CheckToken(req.UserId, req.Token))
        {
            return new LoginResp { Br = Code(NoLogin) };
        }
        User u = users.ById(req.UserId);
        Player p;
        lock (players)
        {
            if (!players.TryGetValue(u.Id, out p))
            {
                p = new Player { User = u, Data = u.Data ?? NewPlayerData() };
                u.LastSeen = Now();
                u.Data = p.Data;
                foreach (MinerData m in p.Data.Miners)
                {
                    p.NextId = Math.Max(p.NextId, m.Id + 1);
                }
                players[u.Id] = p;
            }
            if (p.Session != null && p.Session != s)
            {
                Session old = p.Session;
                old.Send(new KickUser { Reason = KickUserReason.Relogon });
                old.Client.Close();
            }
            p.Session = s;
        }
        s.Player = p;
        return new LoginResp { Br = Code(Ok), Token = req.Token };
    }

    // A reply of the request's response type (id + 1) carrying only the code.
    static IMessage Fail(IMessage req, int code)
    {
        Type t = ProtoDic.GetProtoTypeByProtoId(ProtoDic.GetProtoIdByProtoType(req.GetType()) + 1);
        if (t == null)
        {
            return null;    // WatchAdsRewardReq has no response
        }
        IMessage resp = (IMessage)Activator.CreateInstance(t);
        t.GetProperty("Br").SetValue(resp, Code(code));
        return resp;
    }

    static BaseResponse Code(int code)
    {
        return new BaseResponse { Code = code };
    }

    // Seconds since 1970, the client's clock unit.
    static long Now()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
