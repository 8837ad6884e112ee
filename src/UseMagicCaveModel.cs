/*
 * Activates the magic cave on the server and passes the UseMagicCaveResp to a caller. Do keeps the
 * callback in a static field and sends an empty request; the static constructor's handler forwards
 * the reply to it. Request holds off until the connection is up and GlobalGame.isPlaying is true,
 * then sends and polls each frame for the answer.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class UseMagicCaveModel : BaseModel
{
    public static void Do(System.Action<UseMagicCaveResp> callback)
    {
        action = callback;

        UseMagicCaveReq req = new UseMagicCaveReq ();

        BaseModel.SendTos (req);
    }


    private static System.Action<UseMagicCaveResp> action;

    static UseMagicCaveModel ()
    {
        Type resp = typeof(UseMagicCaveResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                UseMagicCaveResp res = data as UseMagicCaveResp;
                if (action != null) {
                    // The callback set by the latest Do receives the reply, together with any
                    // reply of this type that arrives later.
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(System.Action<UseMagicCaveResp> _callBack)
    {
        UseMagicCaveResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        Do((UseMagicCaveResp _resp) => {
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
