/*
 * Sends a skill activation to the server and returns its UseSkillResp. Do converts the client's
 * skill enum to the protocol enum, stores the callback and sends the request. Request waits for
 * the connection and for play, calls Do, optionally waits NetTestDuration seconds, and polls until
 * the handler registered in the static constructor has delivered the reply.
 */
using System;
using System.Collections;
using Protocol;
using UnityEngine;

public class UseSkillModel : BaseModel
{
    public static void Do(GlobalConfig.SkillType _skill, System.Action<UseSkillResp> callback)
    {
        action = callback;

        UseSkillReq req = new UseSkillReq ();
		// The cast keeps the numeric value, so GlobalConfig.SkillType and the protocol SkillType
		// must give each skill the same number.
		req.SkillType = (SkillType)_skill;

        BaseModel.SendTos (req);
    }


    private static System.Action<UseSkillResp> action;

    static UseSkillModel ()
    {
        Type resp = typeof(UseSkillResp);
        if(tocHandler == null)
        {
            tocHandler = (data) =>
            {
                UseSkillResp res = data as UseSkillResp;
                if (action != null) {
                    action(res);
                }
            };
        }
        AddTocHandler (resp, tocHandler);
    }

    private static TocHandler tocHandler;


    public static IEnumerator Request(GlobalConfig.SkillType _skill, System.Action<UseSkillResp> _callBack)
    {
        UseSkillResp resp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying) 
        {
            yield return null;
        }
        Do(_skill, (UseSkillResp _resp) => {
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
