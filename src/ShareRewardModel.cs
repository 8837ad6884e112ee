/*
 * Claims the share reward and passes the server's ShareRewardResp to a caller. Do saves the
 * callback in a static field and sends an empty ShareRewardReq. Request waits for the connection
 * and for play to start, sends through Do, and then waits frame by frame until the registered
 * handler has forwarded the reply.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class ShareRewardModel : BaseModel
{
    public static void Do(System.Action<ShareRewardResp> callback)
    {
        action = callback;

        ShareRewardReq req = new ShareRewardReq ();

        BaseModel.SendTos (req);
    }


    private static System.Action<ShareRewardResp> action;

    /// <summary>
    /// Runs once, before the first call to Do or Request, so the handler is registered before any
    /// ShareRewardReq goes out.
    /// </summary>
    static ShareRewardModel ()
    {
        Type resp = typeof(ShareRewardResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                ShareRewardResp res = data as ShareRewardResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(System.Action<ShareRewardResp> _callBack)
    {
        ShareRewardResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        Do((ShareRewardResp _resp) => {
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
