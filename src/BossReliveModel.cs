/*
 * Sends a relive request with no fields and returns the reply through a callback. The reply
 * handler is registered with BaseModel once, when the class is first used, and it passes each
 * reply to the callback saved by Do. Request holds the send until the connection is up and
 * GlobalGame.isPlaying is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// XX复活请求
/// </summary>
public class BossReliveModel : BaseModel
{
    static Action<Protocol.BossReliveResp> action;

    static TocHandler tocHandler;
    static BossReliveModel()
    {
        Type type = typeof(Protocol.BossReliveResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.BossReliveResp resp = data as Protocol.BossReliveResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(Action<Protocol.BossReliveResp> a)
    {
        action = a;
        var dt = new Protocol.BossReliveReq();
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(Action<Protocol.BossReliveResp> _callBack)
    {
        Protocol.BossReliveResp bossReliveResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do((Protocol.BossReliveResp resp) =>
        {
            bossReliveResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        // Polls once per frame with no timeout, so if no reply arrives the coroutine never ends
        // and _callBack never runs.
        while (bossReliveResp == null)
        {
            yield return null;
        }
        _callBack(bossReliveResp);
    }
}
