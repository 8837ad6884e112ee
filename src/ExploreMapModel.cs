/*
 * Sends the x and y of a chosen exploration cell and returns the server's reply. The static
 * constructor registers a BaseModel handler for the reply type, and it calls the callback that Do
 * stored. Request waits for a connection and active play, sends once, and polls each frame until
 * the reply is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点击探险区块
/// </summary>
public class ExploreMapModel : BaseModel
{
    /// <summary>
    /// Callbacks of sent requests, in send order; each reply goes to the oldest one.
    /// </summary>
    static readonly Queue<Action<Protocol.ExploreMapResp>> pending = new Queue<Action<Protocol.ExploreMapResp>>();

    static TocHandler tocHandler;
    static ExploreMapModel()
    {
        Type type = typeof(Protocol.ExploreMapResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.ExploreMapResp resp = data as Protocol.ExploreMapResp;
                Action<Protocol.ExploreMapResp> cb = pending.Count > 0 ? pending.Dequeue() : null;
                if (cb != null)
                    cb(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    /// <summary>
    /// Coordinates are passed through unchanged, with no range check on the client.
    /// </summary>
    public static void Do(int _x, int _y, Action<Protocol.ExploreMapResp> a)
    {
        pending.Enqueue(a);
        Protocol.ExploreMapReq dt = new Protocol.ExploreMapReq();
        dt.X = _x;
        dt.Y = _y;
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(int _x, int _y, Action<Protocol.ExploreMapResp> _callback)
    {
        Protocol.ExploreMapResp exploreMapResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do(_x, _y, (Protocol.ExploreMapResp resp) =>
        {
            exploreMapResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (exploreMapResp == null)
        {
            yield return null;
        }
        _callback(exploreMapResp);
    }
}
