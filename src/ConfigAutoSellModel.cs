/*
 * Sends one auto-sell setting built from an AutoData and returns the server's reply. Do converts
 * the data into a single Protocol.AutoSell entry inside the request. The reply handler registered
 * at class load forwards the answer to the stored callback. Request waits for a connection and
 * active play before sending, then polls each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 设置自动出售
/// </summary>
public class ConfigAutoSellModel : BaseModel
{
    static Action<Protocol.ConfigAutoSellResp> action;

    static TocHandler tocHandler;
    static ConfigAutoSellModel()
    {
        Type type = typeof(Protocol.ConfigAutoSellResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.ConfigAutoSellResp resp = data as Protocol.ConfigAutoSellResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(AutoData autoData, Action<Protocol.ConfigAutoSellResp> a)
    {
        action = a;
        Protocol.AutoSell auto = new Protocol.AutoSell();
        // Type and Quality are enums cast to int, so their numeric values are what the server
        // receives.
        auto.FirstLevelType = (int)autoData.Type;
        auto.IsAutoSell = !autoData.IsAuto;
        auto.Quality = (int)autoData.Quality;
        var dt = new Protocol.ConfigAutoSellReq();
        // Configs is a list, but each request carries exactly one entry.
        dt.Configs.Add(auto);
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(AutoData _auto, Action<Protocol.ConfigAutoSellResp> _callBack)
    {
        Protocol.ConfigAutoSellResp configAutoSellResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do(_auto, (Protocol.ConfigAutoSellResp resp) =>
        {
            configAutoSellResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (configAutoSellResp == null)
        {
            yield return null;
        }
        _callBack(configAutoSellResp);
    }
}
