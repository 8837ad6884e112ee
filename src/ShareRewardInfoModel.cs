/*
 * Requests share-reward info from the server and hands the reply to a caller. Unlike most helpers
 * here, Request waits only for the connection, not for GlobalGame.isPlaying, before it calls Do.
 * Do keeps the callback in the static action field and sends the request. The handler registered
 * in the static constructor forwards each ShareRewardInfoResp to that callback, and Request polls
 * a captured local until it is set.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class ShareRewardInfoModel : BaseModel
{
    public static void Do(System.Action<ShareRewardInfoResp> callback)
    {
        action = callback;

        ShareRewardInfoReq req = new ShareRewardInfoReq ();

        BaseModel.SendTos (req);
    }


    /// <summary>
    /// Only the most recent callback is kept; each call to Do overwrites it.
    /// </summary>
    private static System.Action<ShareRewardInfoResp> action;

    static ShareRewardInfoModel ()
    {
        Type resp = typeof(ShareRewardInfoResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                ShareRewardInfoResp res = data as ShareRewardInfoResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(System.Action<ShareRewardInfoResp> _callBack)
    {
        ShareRewardInfoResp resp = null;
        while (!Net.NetManager.IsConnected()) 
        {
            yield return null;
        }
        Do((ShareRewardInfoResp _resp) => {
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
