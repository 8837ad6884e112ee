/*
 * The game's TCP client. A frame is the 4-byte big-endian length of what follows, the 4-byte
 * big-endian ProtoDic id and the protobuf body. A socket thread connects and reads; every message
 * and state change is handed to the frame loop through EngineHost.Host.Post, so handlers run on the
 * main thread. A message whose type has no handler is dropped; a failed connect or a broken socket
 * is reported as DISCONNECTED. DisConnect closes quietly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using Proto;

namespace Net
{
    public class NetManager
    {
        static readonly Dictionary<Type, TocHandler> handlers = new Dictionary<Type, TocHandler>();
        static Action<NetClientState> listener;
        static TcpClient client;            // the current connection; older ones only close
        static volatile TcpClient live;     // set while the current connection is open

        public static void Event(Action<NetClientState> _listener)
        {
            listener = _listener;
        }

        public static void AddHandler(Type type, TocHandler handler)
        {
            handlers[type] = handler;
        }

        public static bool IsConnected()
        {
            return live != null && live == client;
        }

        public static void Connect(string ip, int port)
        {
            DisConnect();
            TcpClient c = new TcpClient();
            client = c;
            new Thread(() => Run(c, ip, port)) { IsBackground = true }.Start();
        }

        public static void DisConnect()
        {
            TcpClient c = client;
            client = null;
            live = null;
            if (c != null)
            {
                c.Close();
            }
        }

        public static void SendMessage(IMessage msg)
        {
            TcpClient c = live;
            if (c == null)
            {
                return;
            }
            try
            {
                lock (c)
                {
                    Write(c.GetStream(), msg);
                }
            }
            catch (Exception)
            {
                c.Close();  // the reading thread reports it
            }
        }

        static void Run(TcpClient c, string ip, int port)
        {
            try
            {
                c.Connect(ip, port);
                live = c;
                Post(c, () => Report(NetClientState.CONNECTED));
                Stream s = c.GetStream();
                while (true)
                {
                    IMessage msg = Read(s);
                    Post(c, () =>
                    {
                        TocHandler handler;
                        if (msg != null && handlers.TryGetValue(msg.GetType(), out handler))
                        {
                            handler(msg);
                        }
                    });
                }
            }
            catch (Exception)
            {
                if (live == c)
                {
                    live = null;
                }
                c.Close();
                Post(c, () => Report(NetClientState.DISCONNECTED));
            }
        }

        // Runs on the frame loop, unless the connection was replaced or closed meanwhile.
        static void Post(TcpClient c, Action a)
        {
            EngineHost.Host.Post(() =>
            {
                if (client == c)
                {
                    a();
                }
            });
        }

        static void Report(NetClientState state)
        {
            if (listener != null)
            {
                listener(state);
            }
        }

        /// <summary>
        /// Writes one frame; the stand-in server frames with the same pair.
        /// </summary>
        public static void Write(Stream s, IMessage msg)
        {
            byte[] body = msg.ToByteArray();
            byte[] frame = new byte[8 + body.Length];
            BitConverter.GetBytes(Converter.GetBigEndian(4 + body.Length)).CopyTo(frame, 0);
            BitConverter.GetBytes(Converter.GetBigEndian(ProtoDic.GetProtoIdByProtoType(msg.GetType()))).CopyTo(frame, 4);
            body.CopyTo(frame, 8);
            s.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Reads one frame; null for an id that ProtoDic does not know. Throws at the stream's end.
        /// </summary>
        public static IMessage Read(Stream s)
        {
            byte[] head = new byte[8];
            s.ReadExactly(head, 0, 8);
            int length = Converter.GetBigEndian(BitConverter.ToInt32(head, 0));
            int id = Converter.GetBigEndian(BitConverter.ToInt32(head, 4));
            byte[] body = new byte[length - 4];
            s.ReadExactly(body, 0, body.Length);
            Type type = ProtoDic.GetProtoTypeByProtoId(id);
            if (type == null)
            {
                return null;
            }
            MessageParser parser = (MessageParser)type.GetProperty("Parser").GetValue(null);
            return parser.ParseFrom(body);
        }
    }
}
