/*
 * Asks the server to equip a core given by an integer type and returns the reply through a
 * callback. Do saves the callback in the static field. The static constructor registers a reply
 * handler with BaseModel that calls this field for every reply of this type. Request delays the
 * send until the connection is up and the game is playing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备核心
/// </summary>
public class EquipWeaponModel : BaseModel
{
    static Action<Protocol.EquipWeaponResp> action;

    static TocHandler tocHandler;
    static EquipWeaponModel()
    {
        Type type = typeof(Protocol.EquipWeaponResp);
        if (tocHandler == null)
        {
            tocHandler = delegate (object data)
            {
                Protocol.EquipWeaponResp resp = data as Protocol.EquipWeaponResp;
                if (action != null)
                    action(resp);
            };
        }
        BaseModel.AddTocHandler(type, tocHandler);
    }

    public static void Do(int _core, Action<Protocol.EquipWeaponResp> a)
    {
        action = a;
        Protocol.EquipWeaponReq dt = new Protocol.EquipWeaponReq();
        dt.CoreType = _core;
        BaseModel.SendTos(dt);
    }

    public static IEnumerator Request(int _core, Action<Protocol.EquipWeaponResp> _callback)
    {
        Protocol.EquipWeaponResp equipWeaponResp = null;
        while (!Net.NetManager.IsConnected() || !GlobalGame.isPlaying)
        {
            yield return null;
        }
        // Do is called only once per Request, so if the reply never comes there is no resend.
        Do(_core, (Protocol.EquipWeaponResp resp) =>
        {
            equipWeaponResp = resp;
        });
        if (GameConfig.NetTestDuration > 0)
        {
            Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
            yield return new WaitForSeconds(GameConfig.NetTestDuration);
        }
        while (equipWeaponResp == null)
        {
            yield return null;
        }
        _callback(equipWeaponResp);
    }
}
