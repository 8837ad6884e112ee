/*
 * Sends a request to put one miner in one team and delivers the server's reply. The static
 * constructor registers a handler for the reply type with BaseModel, and that handler forwards
 * each reply to the callback stored by the last Do call. Request wraps Do as a coroutine: it waits
 * until the client is connected and the game is playing, sends, and then polls each frame for the
 * reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 把矿工加入队伍
/// </summary>
public class AddMinerToTeamModel : BaseModel
{
    /// <summary>
    /// Holds one callback only. A second Do before the reply arrives replaces the first, and the
    /// reply then reaches the newer caller.
    /// </summary>
    static Action<Protocol.AddMinerToTeamResp> action;

    static TocHandler tocHandler;
    static AddMinerToTeamModel()
    {
        Type type = typeof(Protocol.AddMinerToTeamResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.AddMinerToTeamResp resp = data as Protocol.AddMinerToTeamResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(int _minerID, int _teamID, Action<Protocol.AddMinerToTeamResp> a)
    {
        action = a;
        var dt = new Protocol.AddMinerToTeamReq();
        dt.MinerId = _minerID;
        dt.TeamId = _teamID;
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(int _minerID, int _teamID, Action<Protocol.AddMinerToTeamResp> _callBack)
    {
        Protocol.AddMinerToTeamResp addMinerToTeamResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        Do(_minerID, _teamID, (Protocol.AddMinerToTeamResp resp) =>
        {
            addMinerToTeamResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (addMinerToTeamResp == null)
        {
            yield return null;
        }
        _callBack(addMinerToTeamResp);
    }
}
