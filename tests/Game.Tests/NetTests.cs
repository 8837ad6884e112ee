/*
 * Tests the net layer against a bare TCP listener on the loopback address. The listener takes port
 * 0, so the system picks any free port. The test side uses NetManager.Read and Write on the
 * accepted stream, so both ends frame messages the same way. State changes are collected through
 * NetManager.Event, and each test ends with DisConnect and Event(null) to clear the shared
 * handlers.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using EngineHost;
using Net;
using Protocol;
using Xunit;

// The net layer against a bare loopback socket: frames both ways, delivery on the frame loop, lost and failed connections.
[Collection("engine")]
public class NetTests
{
    [Fact]
    public void MessagesReachHandlersOnTheFrameLoopAndALostSocketIsReported()
    {
        Host.Reset();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        List<NetClientState> states = new List<NetClientState>();
        object got = null;
        int thread = 0;
        // Records each connection state change in order.
        NetManager.Event(states.Add);
        // Request types have no model handler, so the test may own them.
        NetManager.AddHandler(typeof(GuestAccountReq), d => { got = d; thread = System.Environment.CurrentManagedThreadId; });
        NetManager.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using TcpClient peer = listener.AcceptTcpClient();
        // Connecting reports exactly one state, CONNECTED, before any message is sent.
        Assert.True(Host.RunUntil(() => states.Count == 1, 300));
        Assert.True(NetManager.IsConnected());

        NetManager.SendMessage(new LoginReq { UserId = 3, Token = "t" });
        // The frame the client sent reads back on the peer as an equal message.
        Assert.Equal(new LoginReq { UserId = 3, Token = "t" }, NetManager.Read(peer.GetStream()));
        NetManager.Write(peer.GetStream(), new UserDataReq());      // no handler: dropped
        NetManager.Write(peer.GetStream(), new GuestAccountReq());
        Assert.True(Host.RunUntil(() => got != null, 300));
        // The handler ran on the test's own thread, the one stepping frames through RunUntil, not
        // on a socket thread.
        Assert.Equal(System.Environment.CurrentManagedThreadId, thread);

        peer.Close();
        // Closing the peer must be reported as a second state change.
        Assert.True(Host.RunUntil(() => states.Count == 2, 300));
        Assert.Equal(new[] { NetClientState.CONNECTED, NetClientState.DISCONNECTED }, states);
        Assert.False(NetManager.IsConnected());
        listener.Stop();
        NetManager.DisConnect();
        NetManager.Event(null);
    }

    [Fact]
    public void AFailedConnectIsReportedAsDisconnected()
    {
        Host.Reset();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Stopping the listener frees the port, so the connect below is refused.
        listener.Stop();
        List<NetClientState> states = new List<NetClientState>();
        NetManager.Event(states.Add);
        NetManager.Connect("127.0.0.1", port);
        Assert.True(Host.RunUntil(() => states.Count == 1, 300));
        // A refused connect is reported only as DISCONNECTED, with no CONNECTED first.
        Assert.Equal(NetClientState.DISCONNECTED, states[0]);
        NetManager.DisConnect();
        NetManager.Event(null);
    }
}
