/*
 * Sends an amount of diamonds to exchange, as a long, and returns the server's reply through a
 * callback. BaseModel routes replies of this type to the handler registered in the static
 * constructor, which calls the callback that Do stored. Request holds the send until the client is
 * connected and the game is playing, then waits frame by frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 钻石兑换金币
/// </summary>
public class GoldExchangeModel : BaseModel
{
    static Action<Protocol.GoldExchangeResp> action;

    static TocHandler tocHandler;
    static GoldExchangeModel()
    {
        Type type = typeof(Protocol.GoldExchangeResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.GoldExchangeResp resp = data as Protocol.GoldExchangeResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(long _diamond, Action<Protocol.GoldExchangeResp> a)
    {
        action = a;
        Protocol.GoldExchangeReq dt = new Protocol.GoldExchangeReq();
        // The amount is sent as given with no client-side check, so zero or negative values reach
        // the request unchanged.
        dt.Diamond = _diamond;
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(long _diamond, Action<Protocol.GoldExchangeResp> _callback)
    {
        Protocol.GoldExchangeResp goldExchangeResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do(_diamond, (Protocol.GoldExchangeResp resp) =>
        {
            goldExchangeResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (goldExchangeResp == null)
        {
            yield return null;
        }
        _callback(goldExchangeResp);
    }
}
