using Net;
using Protocol;
using System;
using System.Collections;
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
				if (action != null)
				{
					action.Invoke(minerUpgradeResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(int _minerID, int _level, Action<MinerUpgradeResp> a)
	{
		action = a;
		MinerUpgradeReq minerUpgradeReq = new MinerUpgradeReq();
		minerUpgradeReq.UpgradeLevel = _level;
		minerUpgradeReq.MinerId = _minerID;
		MinerUpgradeReq msg = minerUpgradeReq;
		SendTos(msg);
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
			string text = "模拟网络等待" + GameConfig.NetTestDuration + "秒";
			Debug.Log(text);
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (minerUpgradeResp == null)
		{
			yield return null;
		}
		_callBack(minerUpgradeResp);
	}

	private static Action<MinerUpgradeResp> action;

	private static TocHandler handler;
}
