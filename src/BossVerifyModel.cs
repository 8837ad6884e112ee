/*
 * Reports a finished boss fight with its duration and returns the server's reply. Do sends a
 * request that carries only the float duration. The handler registered by the static constructor
 * passes the reply to the stored callback. Request sends once the game is connected and playing,
 * then checks each frame until the reply is captured.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 击杀XXBOSS请求
/// </summary>
public class BossVerifyModel : BaseModel
{
    static Action<Protocol.BossVerifyResp> action;

    static TocHandler tocHandler;
    static BossVerifyModel()
    {
        Type type = typeof(Protocol.BossVerifyResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.BossVerifyResp resp = data as Protocol.BossVerifyResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(float _duration, Action<Protocol.BossVerifyResp> a)
    {
        action = a;
        var dt = new Protocol.BossVerifyReq();
        dt.Duration = _duration;
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(float _duration, Action<Protocol.BossVerifyResp> _callBack)
    {
        Protocol.BossVerifyResp bossVerifyResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do(_duration, (Protocol.BossVerifyResp resp) =>
        {
            bossVerifyResp = resp;
        });
        // When GameConfig.NetTestDuration is positive, the coroutine waits that many seconds after
        // sending and only then polls. With 2, the callback comes at least 2 seconds after the
        // send even if the reply arrived sooner.
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (bossVerifyResp == null)
        {
            yield return null;
        }
        _callBack(bossVerifyResp);
    }
}
