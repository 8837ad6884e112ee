/*
 * Sends a request to claim the login reward and forwards the response to a callback. The
 * registered handler casts incoming data to LoginRewardResp, which gives null for any other type.
 * It passes the result to whichever callback Do stored last.
 */
using Net;
using Protocol;
using System;
using System.Collections;
using UnityEngine;

public class LoginRewardModel : BaseModel
{
	public LoginRewardModel()
	{
	}

	static LoginRewardModel()
	{
		Type respType = typeof(LoginRewardResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				LoginRewardResp loginRewardResp = data as LoginRewardResp;
				if (action != null)
				{
					action.Invoke(loginRewardResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(Action<LoginRewardResp> a)
	{
		action = a;
		LoginRewardReq msg = new LoginRewardReq();
		SendTos(msg);
	}

	public static IEnumerator Request(Action<LoginRewardResp> _callBack)
	{
		LoginRewardResp loginRewardResp = null;
		// Checks once per frame and continues only when the connection is up and
		// GlobalGame.isPlaying is true.
		while (!NetManager.IsConnected() || !GlobalGame.isPlaying)
		{
			yield return null;
		}
		Do(delegate(LoginRewardResp resp)
		{
			loginRewardResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (loginRewardResp == null)
		{
			yield return null;
		}
		_callBack(loginRewardResp);
	}

	private static Action<LoginRewardResp> action;

	private static TocHandler handler;
}
