/*
 * Registers a guest account with a request that has no fields and returns the reply through a
 * callback. The static constructor registers a BaseModel handler that forwards replies to the
 * callback stored by Do. GlobalNet.RequestGuestAccount calls Request and retries on a nonzero
 * code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 注册游客
/// </summary>
public class GuestAccountModel : BaseModel
{
    static Action<Protocol.GuestAccountResp> action;

    static TocHandler tocHandler;
    static GuestAccountModel()
    {
        Type type = typeof(Protocol.GuestAccountResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.GuestAccountResp resp = data as Protocol.GuestAccountResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(Action<Protocol.GuestAccountResp> a)
    {
        action = a;
        var dt = new Protocol.GuestAccountReq();
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(Action<Protocol.GuestAccountResp> _callBack)
    {
        Protocol.GuestAccountResp guestAccountResp = null;
        // Waits only for the connection, not for GlobalGame.isPlaying, so sign-up can happen
        // before play starts.
        while (!Net.NetManager.IsConnected())
        {
            yield return null;
        }
        Do((Protocol.GuestAccountResp resp) =>
        {
            guestAccountResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        // A null reply means none has been captured yet; polling repeats every frame without a
        // timeout.
        while (guestAccountResp == null)
        {
            yield return null;
        }
        _callBack(guestAccountResp);
    }
}
