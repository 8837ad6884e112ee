/*
 * Switches the player's active team to a given id and returns the server's answer. Do puts the id
 * into a SwitchTeamReq, keeps the callback and sends the request. Request delays Do until the
 * connection is up and play has started, then polls until the static handler delivers the
 * SwitchTeamResp. Because the callback is a single static field, overlapping switches share one
 * slot.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class SwitchTeamModel : BaseModel
{
    public static void Do(int _teamID, System.Action<SwitchTeamResp> callback)
    {
        action = callback;

        SwitchTeamReq req = new SwitchTeamReq ();
		req.TeamId = _teamID;

        BaseModel.SendTos (req);
    }


    private static System.Action<SwitchTeamResp> action;

    static SwitchTeamModel ()
    {
        Type resp = typeof(SwitchTeamResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                SwitchTeamResp res = data as SwitchTeamResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(int _teamID, System.Action<SwitchTeamResp> _callBack)
    {
        SwitchTeamResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        // The id passed to Request is read only here, after both waits, so the request reflects
        // the call that started the coroutine.
        Do(_teamID, (SwitchTeamResp _resp) => {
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
