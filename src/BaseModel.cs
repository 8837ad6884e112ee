/*
 * Gives model subclasses shared static helpers that register network handlers by message type and
 * send protobuf messages through NetManager.
 */
using System;
using Net;
using Google.Protobuf;

public abstract class BaseModel
{
    protected BaseModel()
    {
    }

    protected static void AddTocHandler(Type type, TocHandler handler)
    {
        NetManager.AddHandler(type, handler);
    }

    protected static void SendTos(IMessage obj)
    {
        NetManager.SendMessage(obj);
    }
}
