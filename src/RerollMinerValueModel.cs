/*
 * Requests a reroll of one miner's values and returns the RerollMinerValueResp to a callback. The
 * handler registered in the static constructor casts incoming data with as and forwards the result
 * to the callback Do stored last.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class RerollMinerValueModel : BaseModel
{
	public RerollMinerValueModel()
	{
	}

	static RerollMinerValueModel()
	{
		Type respType = typeof(RerollMinerValueResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				RerollMinerValueResp rerollMinerValueResp = data as RerollMinerValueResp;
				if (action != null)
				{
					action.Invoke(rerollMinerValueResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	/// <summary>
	/// Overwrites the stored callback and sends a request holding only the miner id.
	/// </summary>
	public static void Do(int _minerID, Action<RerollMinerValueResp> a)
	{
		action = a;
		RerollMinerValueReq rerollMinerValueReq = new RerollMinerValueReq();
		rerollMinerValueReq.MinerId = _minerID;
		SendTos(rerollMinerValueReq);
	}

	public static IEnumerator Request(int _minerID, Action<RerollMinerValueResp> _callBack)
	{
		RerollMinerValueResp rerollMinerValueResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_minerID, delegate(RerollMinerValueResp resp)
		{
			rerollMinerValueResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		// Loops until the captured response is non-null; the handler invoking the lambda is what
		// ends the loop.
		while (rerollMinerValueResp == null)
		{
			yield return null;
		}
		_callBack(rerollMinerValueResp);
	}

	private static Action<RerollMinerValueResp> action;

	private static TocHandler handler;
}
