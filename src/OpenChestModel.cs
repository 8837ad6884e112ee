/*
 * Asks the server to open a set of chests by id and returns the OpenChestResp through a callback.
 * Do appends every id from the list to the request's ChestIds in list order, so an empty list
 * sends a request with no ids. The response handler registered at type initialisation forwards
 * each reply to the callback stored last.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenChestModel : BaseModel
{
	public OpenChestModel()
	{
	}

	static OpenChestModel()
	{
		Type respType = typeof(OpenChestResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				OpenChestResp openChestResp = data as OpenChestResp;
				if (action != null)
				{
					action.Invoke(openChestResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(List<int> _chestIDs, Action<OpenChestResp> a)
	{
		action = a;
		OpenChestReq openChestReq = new OpenChestReq();
		openChestReq.ChestIds.AddRange(_chestIDs);
		SendTos(openChestReq);
	}

	public static IEnumerator Request(List<int> _chestIDs, Action<OpenChestResp> _callback)
	{
		OpenChestResp openChestResp = null;
		// Sends only once connected and while GlobalGame.isPlaying is true.
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_chestIDs, delegate(OpenChestResp resp)
		{
			openChestResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (openChestResp == null)
		{
			yield return null;
		}
		_callback(openChestResp);
	}

	private static Action<OpenChestResp> action;

	private static TocHandler handler;
}
