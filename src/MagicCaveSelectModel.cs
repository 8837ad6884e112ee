/*
 * Sends a selection index for the magic cave and returns the server's reply through a callback. Do
 * fills the request and stores the callback. The handler registered at type initialisation invokes
 * that callback when a MagicCaveSelectResp arrives.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class MagicCaveSelectModel : BaseModel
{
	public MagicCaveSelectModel()
	{
	}

	static MagicCaveSelectModel()
	{
		Type respType = typeof(MagicCaveSelectResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				MagicCaveSelectResp magicCaveSelectResp = data as MagicCaveSelectResp;
				if (action != null)
				{
					action.Invoke(magicCaveSelectResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(int _select, Action<MagicCaveSelectResp> a)
	{
		action = a;
		MagicCaveSelectReq magicCaveSelectReq = new MagicCaveSelectReq();
		magicCaveSelectReq.SelectIndex = _select;
		SendTos(magicCaveSelectReq);
	}

	/// <summary>
	/// Coroutine form of Do: it waits until connected and playing, then sends. It optionally waits
	/// NetTestDuration seconds, then yields each frame until the captured response is set and
	/// passes it to _callBack.
	/// </summary>
	public static IEnumerator Request(int _select, Action<MagicCaveSelectResp> _callBack)
	{
		MagicCaveSelectResp magicCaveSelectResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_select, delegate(MagicCaveSelectResp resp)
		{
			magicCaveSelectResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (magicCaveSelectResp == null)
		{
			yield return null;
		}
		_callBack(magicCaveSelectResp);
	}

	private static Action<MagicCaveSelectResp> action;

	private static TocHandler handler;
}
