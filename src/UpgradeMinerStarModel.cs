/*
 * Upgrades one miner's star level using other miners as material, then returns the server's
 * answer. Do builds an UpgradeMinerStarReq with the target in MinerId and the material ids in
 * StuffIds, stores the callback and sends it. Request waits for the connection and for play to
 * start, calls Do, then polls until the handler from the static constructor supplies the
 * UpgradeMinerStarResp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

public class UpgradeMinerStarModel : BaseModel
{
    public static void Do(int _minerID, List<int> _minerIDs, System.Action<UpgradeMinerStarResp> callback)
    {
        action = callback;

        UpgradeMinerStarReq req = new UpgradeMinerStarReq ();
		// AddRange appends every id in order, duplicates included; for example, _minerID 3 with
		// [5, 9] sends MinerId 3 and StuffIds [5, 9].
		req.StuffIds.AddRange(_minerIDs);
		req.MinerId = _minerID;

        BaseModel.SendTos (req);
    }


    private static System.Action<UpgradeMinerStarResp> action;

    static UpgradeMinerStarModel ()
    {
        Type resp = typeof(UpgradeMinerStarResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                UpgradeMinerStarResp res = data as UpgradeMinerStarResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(int _minerID, List<int> _minerIDs, System.Action<UpgradeMinerStarResp> _callBack)
    {
        UpgradeMinerStarResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        // The list is read only when Do runs after the waits, so changes the caller makes to it
        // while Request is still waiting are sent.
        Do(_minerID, _minerIDs, (UpgradeMinerStarResp _resp) => {
            resp = _resp;
        });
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
