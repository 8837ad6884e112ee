/*
 * Requests the client configuration, which takes no parameters, and returns the reply through a
 * callback. The static constructor ties the reply type to a BaseModel handler, which forwards each
 * reply to the callback stored by Do. GlobalNet.RequestClientConfig calls Request and applies the
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 获取游戏配置信息
/// </summary>
public class ClientConfigModel : BaseModel
{
    static Action<Protocol.ClientConfigResp> action;

    static TocHandler tocHandler;
    static ClientConfigModel()
    {
        Type type = typeof(Protocol.ClientConfigResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.ClientConfigResp resp = data as Protocol.ClientConfigResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(Action<Protocol.ClientConfigResp> a)
    {
        action = a;
        var dt = new Protocol.ClientConfigReq();
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(Action<Protocol.ClientConfigResp> _callBack)
    {
        Protocol.ClientConfigResp clientConfigResp = null;
        // Waits only for the connection and not for GlobalGame.isPlaying, so this request can be
        // sent while the game is not yet playing.
        while (!Net.NetManager.IsConnected())
        {
            yield return null;
        }
        // The lambda stores the reply in a local that the loop below checks each frame.
        Do((Protocol.ClientConfigResp resp) =>
        {
            clientConfigResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (clientConfigResp == null)
        {
            yield return null;
        }
        _callBack(clientConfigResp);
    }
}
