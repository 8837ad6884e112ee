/*
 * Sends a rate-reward request with no fields and passes the RateRewardResp to a callback. The
 * static constructor builds the handler and registers it for RateRewardResp before any static
 * member, including Do, can run.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class RateRewardModel : BaseModel
{
	public RateRewardModel()
	{
	}

	static RateRewardModel()
	{
		Type respType = typeof(RateRewardResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				RateRewardResp rateRewardResp = data as RateRewardResp;
				if (action != null)
				{
					action.Invoke(rateRewardResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(Action<RateRewardResp> a)
	{
		action = a;
		RateRewardReq msg = new RateRewardReq();
		SendTos(msg);
	}

	public static IEnumerator Request(Action<RateRewardResp> _callback)
	{
		RateRewardResp rateRewardResp = null;
		// The coroutine holds here until both the connection and GlobalGame.isPlaying allow
		// sending.
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(delegate(RateRewardResp resp)
		{
			rateRewardResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		// Ends once the lambda given to Do has stored the response.
		while (rateRewardResp == null)
		{
			yield return null;
		}
		_callback(rateRewardResp);
	}

	private static Action<RateRewardResp> action;

	private static TocHandler handler;
}
