/*
 * Sends a caller-built MigrateOldDataReq and routes the MigrateOldDataResp to a callback. Do does
 * not fill any fields itself; it sends the given request object as is. Request waits only for the
 * connection before sending, then applies any test delay and polls for the reply.
 */
using System;
using System.Collections;
using Net;
using Protocol;
using UnityEngine;

public class MigrageOldDataModel : BaseModel
{
	static MigrageOldDataModel()
	{
		Type respType = typeof(MigrateOldDataResp);
		if (handler == null)
		{
			handler = delegate(object data)
			{
				MigrateOldDataResp obj = data as MigrateOldDataResp;
				if (action != null)
				{
					action(obj);
				}
			};
		}
		AddTocHandler(respType, handler);
	}

	public static IEnumerator Request(MigrateOldDataReq _req, Action<MigrateOldDataResp> _callBack)
	{
		MigrateOldDataResp migrateOldDataResp = null;
		while (!NetManager.IsConnected())
		{
			yield return null;
		}
		Do(_req, delegate(MigrateOldDataResp resp)
		{
			migrateOldDataResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		// The lambda passed to Do sets this local, so the loop ends on the first check after the
		// handler delivers a non-null response.
		while (migrateOldDataResp == null)
		{
			yield return null;
		}
		_callBack(migrateOldDataResp);
	}

	public static void Do(MigrateOldDataReq _req, Action<MigrateOldDataResp> a)
	{
		action = a;
		SendTos(_req);
	}

	private static Action<MigrateOldDataResp> action;

	private static TocHandler handler;
}
