/*
 * Sends an empty OpenCoreReq and delivers the OpenCoreResp to a callback. Do replaces the stored
 * callback each time, so only the latest caller receives the next reply.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class OpenCoreModel : BaseModel
{
	public OpenCoreModel()
	{
	}

	static OpenCoreModel()
	{
		Type respType = typeof(OpenCoreResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				OpenCoreResp openCoreResp = data as OpenCoreResp;
				if (action != null)
				{
					action.Invoke(openCoreResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(Action<OpenCoreResp> a)
	{
		action = a;
		OpenCoreReq msg = new OpenCoreReq();
		SendTos(msg);
	}

	public static IEnumerator Request(Action<OpenCoreResp> _callback)
	{
		OpenCoreResp openCoreResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(delegate(OpenCoreResp resp)
		{
			openCoreResp = resp;
		});
		// A positive NetTestDuration adds that many seconds of extra wait before the coroutine
		// starts polling.
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (openCoreResp == null)
		{
			yield return null;
		}
		_callback(openCoreResp);
	}

	/// <summary>
	/// Callback for the next OpenCoreResp; Do sets it and the handler reads it.
	/// </summary>
	private static Action<OpenCoreResp> action;

	private static TocHandler handler;
}
