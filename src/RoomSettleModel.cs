/*
 * Sends a room settlement with diamond and gold amounts and a HasCave flag, and passes the
 * RoomSettleResp to a callback. Do builds the request and stores the callback. Request wraps Do in
 * a coroutine that waits for connection and play state.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class RoomSettleModel : BaseModel
{
	public RoomSettleModel()
	{
	}

	static RoomSettleModel()
	{
		Type respType = typeof(RoomSettleResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				RoomSettleResp roomSettleResp = data as RoomSettleResp;
				if (action != null)
				{
					action.Invoke(roomSettleResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(long diamondAdd, ValuePower goldAdd, bool hasCave, Action<RoomSettleResp> a)
	{
		action = a;
		RoomSettleReq roomSettleReq = new RoomSettleReq();
		// The long is cast to int; in an unchecked context, a value above int.MaxValue wraps, so
		// 3,000,000,000 becomes -1,294,967,296.
		roomSettleReq.Diamond = (int)diamondAdd;
		// Gold is sent as two parts, its value and its power, both read from the ValuePower.
		roomSettleReq.GoldValue = goldAdd.value;
		roomSettleReq.GoldPower = goldAdd.power;
		roomSettleReq.HasCave = hasCave;
		SendTos(roomSettleReq);
	}

	public static IEnumerator Request(long diamondAdd, ValuePower goldAdd, bool hasCave, Action<RoomSettleResp> _callBack)
	{
		RoomSettleResp roomSettleResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(diamondAdd, goldAdd, hasCave, delegate(RoomSettleResp resp)
		{
			roomSettleResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (roomSettleResp == null)
		{
			yield return null;
		}
		_callBack(roomSettleResp);
	}

	private static Action<RoomSettleResp> action;

	private static TocHandler handler;
}
