/*
 * Asks the server to take one miner out of a team and hands back the RemoveMinerFromTeamResp. Do
 * writes the miner and team ids into the request and sends it. The handler, registered once per
 * type, passes each response to the callback Do stored. Request adds waits for connection, play
 * state and the optional test delay.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class RemoveMinerFromTeamModel : BaseModel
{
	public RemoveMinerFromTeamModel()
	{
	}

	static RemoveMinerFromTeamModel()
	{
		Type respType = typeof(RemoveMinerFromTeamResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				RemoveMinerFromTeamResp removeMinerFromTeamResp = data as RemoveMinerFromTeamResp;
				if (action != null)
				{
					action.Invoke(removeMinerFromTeamResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	/// <summary>
	/// Stores a as the only callback, so if this is called again before an earlier reply arrives,
	/// the newer callback receives that reply.
	/// </summary>
	public static void Do(int _minerID, int _teamID, Action<RemoveMinerFromTeamResp> a)
	{
		action = a;
		RemoveMinerFromTeamReq removeMinerFromTeamReq = new RemoveMinerFromTeamReq();
		removeMinerFromTeamReq.MinerId = _minerID;
		removeMinerFromTeamReq.TeamId = _teamID;
		SendTos(removeMinerFromTeamReq);
	}

	public static IEnumerator Request(int _minerID, int _teamID, Action<RemoveMinerFromTeamResp> _callBack)
	{
		RemoveMinerFromTeamResp removeMinerFromTeamResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_minerID, _teamID, delegate(RemoveMinerFromTeamResp resp)
		{
			removeMinerFromTeamResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (removeMinerFromTeamResp == null)
		{
			yield return null;
		}
		_callBack(removeMinerFromTeamResp);
	}

	private static Action<RemoveMinerFromTeamResp> action;

	private static TocHandler handler;
}
