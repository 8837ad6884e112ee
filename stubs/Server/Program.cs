// Stand-in for the game's servers: the config, account and pay HTTP server and the TCP game server, on 127.0.0.1.
using System;
using System.Threading;

public static class Program
{
    // Usage: Server [httpPort] [tcpPort]; or the environment's SERVER_HTTP_PORT and SERVER_TCP_PORT.
    public static void Main(string[] args)
    {
        int httpPort = Setting(args, 0, "SERVER_HTTP_PORT", 30001);
        int tcpPort = Setting(args, 1, "SERVER_TCP_PORT", 20001);
        Users users = new Users();
        new GameServer(users, tcpPort).Start();
        Console.WriteLine("game server on 127.0.0.1:" + tcpPort);
        new HttpServer(users, httpPort, tcpPort).Start();
        Thread.Sleep(Timeout.Infinite);
    }

    static int Setting(string[] args, int index, string name, int value)
    {
        string s = args.Length > index ? args[index] : Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(s) ? value : int.Parse(s);
    }
}
