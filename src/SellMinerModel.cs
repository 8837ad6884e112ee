/*
 * Sells one or more miners by id and returns the SellMinerResp through a callback. Do appends each
 * id to MinerIds and sends the request. Only one callback is held, so with overlapping calls the
 * next reply goes to the latest caller.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SellMinerModel : BaseModel
{
	public SellMinerModel()
	{
	}

	static SellMinerModel()
	{
		Type respType = typeof(SellMinerResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				SellMinerResp sellMinerResp = data as SellMinerResp;
				if (action != null)
				{
					action.Invoke(sellMinerResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(List<int> _minerID, Action<SellMinerResp> a)
	{
		action = a;
		SellMinerReq sellMinerReq = new SellMinerReq();
		sellMinerReq.MinerIds.AddRange(_minerID);
		SendTos(sellMinerReq);
	}

	public static IEnumerator Request(List<int> _minerID, Action<SellMinerResp> _callBack)
	{
		SellMinerResp sellMinerResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_minerID, delegate(SellMinerResp resp)
		{
			sellMinerResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		// Yields one frame at a time until the handler has set sellMinerResp, then calls
		// _callBack.
		while (sellMinerResp == null)
		{
			yield return null;
		}
		_callBack(sellMinerResp);
	}

	private static Action<SellMinerResp> action;

	private static TocHandler handler;
}
