/*
 * Listens for a kick notice from the server, not a reply to any request. The static constructor
 * registers the handler, and Event sets the single callback it calls, replacing any earlier one.
 * Calling Event runs the static constructor first, so the handler is registered before the
 * callback is set.
 */
using System;
using UnityEngine;

/// <summary>
/// 服务器踢下线通知
/// </summary>
public class KickUserModel : BaseModel
{
    static Action<Protocol.KickUser> action;

    static TocHandler tocHandler;
    static KickUserModel()
    {
        Type type = typeof(Protocol.KickUser);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.KickUser resp = data as Protocol.KickUser;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Event(Action<Protocol.KickUser> _action)
    {
        action = _action;
    }
}
