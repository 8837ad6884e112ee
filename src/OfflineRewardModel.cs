/*
 * Requests the offline reward and returns the OfflineRewardResp through a callback. The handler is
 * registered once in the static constructor and calls the callback last stored by Do.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class OfflineRewardModel : BaseModel
{
	public OfflineRewardModel()
	{
	}

	static OfflineRewardModel()
	{
		Type respType = typeof(OfflineRewardResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				OfflineRewardResp offlineRewardResp = data as OfflineRewardResp;
				if (action != null)
				{
					action.Invoke(offlineRewardResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(Action<OfflineRewardResp> a)
	{
		action = a;
		OfflineRewardReq msg = new OfflineRewardReq();
		SendTos(msg);
	}

	public static IEnumerator Request(Action<OfflineRewardResp> _callBack)
	{
		OfflineRewardResp offlineRewardResp = null;
		// Waits only for a live connection, without the GlobalGame.isPlaying check that some other
		// request coroutines make.
		while (!NetManager.IsConnected())
		{
			yield return null;
		}
		Do(delegate(OfflineRewardResp resp)
		{
			offlineRewardResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			UnityEngine.Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new UnityEngine.WaitForSeconds(GameConfig.NetTestDuration);
		}
		// Polls once per frame until the handler has filled the captured response, then calls
		// _callBack with it.
		while (offlineRewardResp == null)
		{
			yield return null;
		}
		_callBack(offlineRewardResp);
	}

	private static Action<OfflineRewardResp> action;

	private static TocHandler handler;
}
