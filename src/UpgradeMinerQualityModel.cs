/*
 * Asks the server to raise one miner's quality and hands back the UpgradeMinerQualityResp. The
 * static constructor links the response type to a handler that calls whichever callback Do last
 * stored. Request waits for the connection and for GlobalGame.isPlaying, sends through Do,
 * optionally pauses for NetTestDuration, then polls each frame for the reply.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class UpgradeMinerQualityModel : BaseModel
{
    public static void Do(int _minerID, System.Action<UpgradeMinerQualityResp> callback)
    {
        action = callback;

        UpgradeMinerQualityReq req = new UpgradeMinerQualityReq ();
		// The miner id is sent as given; only MinerId is set on this request.
		req.MinerId = _minerID;

        BaseModel.SendTos (req);
    }


    private static System.Action<UpgradeMinerQualityResp> action;

    static UpgradeMinerQualityModel ()
    {
        Type resp = typeof(UpgradeMinerQualityResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                UpgradeMinerQualityResp res = data as UpgradeMinerQualityResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(int _minerID, System.Action<UpgradeMinerQualityResp> _callBack)
    {
        UpgradeMinerQualityResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        Do(_minerID, (UpgradeMinerQualityResp _resp) => {
            resp = _resp;
        });
        if(GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        // Polls once per frame; the handler sets resp when the matching response is dispatched,
        // and only then does _callBack run.
        while (resp == null) 
        {
            yield return null;
        }
        _callBack(resp);
    }
}
