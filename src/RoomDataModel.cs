/*
 * Requests room data for a map type and hands the RoomDataResp to a callback. Do sends the MapType
 * enum as its underlying int value. The static handler forwards each reply to the callback Do
 * stored last.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class RoomDataModel : BaseModel
{
	public RoomDataModel()
	{
	}

	static RoomDataModel()
	{
		Type respType = typeof(RoomDataResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				RoomDataResp roomDataResp = data as RoomDataResp;
				if (action != null)
				{
					action.Invoke(roomDataResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(GlobalConfig.MapType _mapType, Action<RoomDataResp> a)
	{
		action = a;
		RoomDataReq roomDataReq = new RoomDataReq();
		roomDataReq.MapType = (int)_mapType;
		SendTos(roomDataReq);
	}

	public static IEnumerator Request(GlobalConfig.MapType _mapType, Action<RoomDataResp> _callBack)
	{
		RoomDataResp roomDataResp = null;
		// Holds until connected and GlobalGame.isPlaying; Do is not called until both are true.
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_mapType, delegate(RoomDataResp resp)
		{
			roomDataResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (roomDataResp == null)
		{
			yield return null;
		}
		_callBack(roomDataResp);
	}

	/// <summary>
	/// Shared by all callers; each Do call replaces it.
	/// </summary>
	private static Action<RoomDataResp> action;

	private static TocHandler handler;
}
