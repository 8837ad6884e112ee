/*
 * Loads the player's data from the server and hands the UserDataResp to a caller. Request waits
 * only for the connection, not for GlobalGame.isPlaying, then calls Do, which stores the callback
 * and sends an empty UserDataReq. The handler registered once in the static constructor forwards
 * the reply, and Request polls each frame until it is there.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class UserDataModel : BaseModel
{
    public static void Do(System.Action<UserDataResp> callback)
    {
        action = callback;

        UserDataReq req = new UserDataReq ();

        BaseModel.SendTos (req);
    }


    private static System.Action<UserDataResp> action;

    static UserDataModel ()
    {
        Type resp = typeof(UserDataResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                UserDataResp res = data as UserDataResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(System.Action<UserDataResp> _callBack)
    {
        UserDataResp resp = null;
        while (!Net.NetManager.IsConnected()) 
        {
            yield return null;
        }
        Do((UserDataResp _resp) => {
            resp = _resp;
        });
        if(GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        // Ends once the handler has set resp; _callBack then runs on the next frame's check.
        while (resp == null) 
        {
            yield return null;
        }
        _callBack(resp);
    }
}
