/*
 * Sends miner upgrade requests and matches each reply to the callback of its request in arrival
 * order. Instead of a single stored callback, Do enqueues its callback, so several upgrades can be
 * in flight at once. The handler dequeues the oldest callback for each MinerUpgradeResp. This
 * matching relies on the server answering in the order the requests were sent.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MinerUpgradeModel : BaseModel
{
	public MinerUpgradeModel()
	{
	}

	static MinerUpgradeModel()
	{
		Type respType = typeof(MinerUpgradeResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				MinerUpgradeResp minerUpgradeResp = data as MinerUpgradeResp;
				// A response with no waiting callback is dropped: with an empty queue, next stays
				// null and nothing is invoked.
				Action<MinerUpgradeResp> next = pending.Count > 0 ? pending.Dequeue() : null;
				if (next != null)
				{
					next.Invoke(minerUpgradeResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(int _minerID, int _level, Action<MinerUpgradeResp> a)
	{
		pending.Enqueue(a);
		MinerUpgradeReq minerUpgradeReq = new MinerUpgradeReq();
		minerUpgradeReq.UpgradeLevel = _level;
		minerUpgradeReq.MinerId = _minerID;
		SendTos(minerUpgradeReq);
	}

	public static IEnumerator Request(int _minerID, int _level, Action<MinerUpgradeResp> _callBack)
	{
		MinerUpgradeResp minerUpgradeResp = null;
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(_minerID, _level, delegate(MinerUpgradeResp resp)
		{
			minerUpgradeResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (minerUpgradeResp == null)
		{
			yield return null;
		}
		_callBack(minerUpgradeResp);
	}

	private static TocHandler handler;

	private static readonly Queue<Action<MinerUpgradeResp>> pending = new Queue<Action<MinerUpgradeResp>>();
}
