/*
 * Sells a set of chests by id and returns the SellChestResp through a callback. Do appends the ids
 * to ChestIds in list order and sends the request. The handler registered at type initialisation
 * calls the callback Do stored last.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SellChestModel : BaseModel
{
	public SellChestModel()
	{
	}

	static SellChestModel()
	{
		Type respType = typeof(SellChestResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				SellChestResp sellChestResp = data as SellChestResp;
				if (action != null)
				{
					action.Invoke(sellChestResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(List<int> _chestID, Action<SellChestResp> a)
	{
		action = a;
		SellChestReq sellChestReq = new SellChestReq();
		sellChestReq.ChestIds.AddRange(_chestID);
		SendTos(sellChestReq);
	}

	public static IEnumerator Request(List<int> _chestID, Action<SellChestResp> _callBack)
	{
		SellChestResp sellChestResp = null;
		// Sends only once connected and GlobalGame.isPlaying is true, then waits out any
		// NetTestDuration delay and polls each frame for the reply.
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_chestID, delegate(SellChestResp resp)
		{
			sellChestResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (sellChestResp == null)
		{
			yield return null;
		}
		_callBack(sellChestResp);
	}

	private static Action<SellChestResp> action;

	private static TocHandler handler;
}
