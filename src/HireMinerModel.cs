/*
 * Sends a list of miner ids to hire in one request and returns the server's reply. Do stores the
 * callback that the reply handler, registered with BaseModel at class load, calls for each reply
 * of this type. Request waits for a connection and active play, sends once, then polls each frame
 * for the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 雇用矿工
/// </summary>
public class HireMinerModel : BaseModel
{
    static Action<Protocol.HireMinerResp> action;

    static TocHandler tocHandler;
    static HireMinerModel()
    {
        Type type = typeof(Protocol.HireMinerResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.HireMinerResp resp = data as Protocol.HireMinerResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(List<int> _minerID, Action<Protocol.HireMinerResp> a)
    {
        action = a;
        Protocol.HireMinerReq dt = new Protocol.HireMinerReq();
        // All ids go in one request. An empty list still sends a request with no ids, and an id
        // given twice is sent twice.
        dt.Ids.AddRange(_minerID);
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(List<int> _minerID, Action<Protocol.HireMinerResp> _callBack)
    {
        Protocol.HireMinerResp hireMinerResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do(_minerID, (Protocol.HireMinerResp resp) =>
        {
            hireMinerResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (hireMinerResp == null)
        {
            yield return null;
        }
        _callBack(hireMinerResp);
    }
}
