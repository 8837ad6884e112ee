/*
 * Fetches the server's timestamp for a caller. The static constructor registers a
 * ServerTimestampResp handler with the base class. Do stores the callback in the shared action
 * field and sends an empty request. Request, a coroutine, waits for the connection and for
 * GlobalGame.isPlaying, calls Do with a callback that captures the reply, then polls each frame
 * until the reply arrives.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class ServerTimestampModel : BaseModel
{
    public static void Do(System.Action<ServerTimestampResp> callback)
    {
        action = callback;

        ServerTimestampReq req = new ServerTimestampReq ();

        BaseModel.SendTos (req);
    }


    /// <summary>
    /// Holds one callback at a time, so a later call to Do replaces one that is still waiting.
    /// </summary>
    private static System.Action<ServerTimestampResp> action;

    static ServerTimestampModel ()
    {
        Type resp = typeof(ServerTimestampResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                ServerTimestampResp res = data as ServerTimestampResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(System.Action<ServerTimestampResp> _callBack)
    {
        ServerTimestampResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        Do((ServerTimestampResp _resp) => {
            resp = _resp;
        });
        // For example, with NetTestDuration at 2 the callback runs no sooner than 2 seconds after
        // sending, even if the reply came first.
        if(GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (resp == null) 
        {
            yield return null;
        }
        _callBack(resp);
    }
}
