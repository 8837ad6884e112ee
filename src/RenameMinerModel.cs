/*
 * Sends a new name for a miner and returns the RenameMinerResp to a callback. Do copies the id and
 * name into the request. The registered handler forwards each reply to the stored callback.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class RenameMinerModel : BaseModel
{
	public RenameMinerModel()
	{
	}

	static RenameMinerModel()
	{
		Type respType = typeof(RenameMinerResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				RenameMinerResp renameMinerResp = data as RenameMinerResp;
				if (action != null)
				{
					action.Invoke(renameMinerResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(int _minerID, string _name, Action<RenameMinerResp> a)
	{
		action = a;
		RenameMinerReq renameMinerReq = new RenameMinerReq();
		renameMinerReq.MinerId = _minerID;
		renameMinerReq.NewName = _name;
		SendTos(renameMinerReq);
	}

	/// <summary>
	/// Waits for connection and play state, sends, applies any NetTestDuration delay, then polls
	/// each frame for the reply before calling _callBack.
	/// </summary>
	public static IEnumerator Request(int _minerID, string _newName, Action<RenameMinerResp> _callBack)
	{
		RenameMinerResp renameMinerResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_minerID, _newName, delegate(RenameMinerResp resp)
		{
			renameMinerResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		// _callBack runs only after a non-null response has been captured.
		while (renameMinerResp == null)
		{
			yield return null;
		}
		_callBack(renameMinerResp);
	}

	private static Action<RenameMinerResp> action;

	private static TocHandler handler;
}
