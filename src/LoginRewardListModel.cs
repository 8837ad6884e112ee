/*
 * Requests the login reward list and hands the response to a callback. The handler is registered
 * in the static constructor, which runs before any static member is used, so it is in place before
 * Do first sends. Do keeps only one callback, so a second call replaces the first before its
 * response comes back.
 */
using Net;
using Protocol;
using System;
using System.Collections;

public class LoginRewardListModel : BaseModel
{
	public LoginRewardListModel()
	{
	}

	static LoginRewardListModel()
	{
		Type respType = typeof(LoginRewardListResp);
		if (handler == null)
		{
			handler = new TocHandler(delegate(object data)
			{
				LoginRewardListResp loginRewardListResp = data as LoginRewardListResp;
				if (action != null)
				{
					action.Invoke(loginRewardListResp);
				}
			});
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(Action<LoginRewardListResp> a)
	{
		action = a;
		LoginRewardListReq msg = new LoginRewardListReq();
		SendTos(msg);
	}

	public static IEnumerator Request(Action<LoginRewardListResp> _callBack)
	{
		LoginRewardListResp loginRewardListResp = null;
		while (!NetManager.IsConnected())
		{
			yield return null;
		}
		Do(delegate(LoginRewardListResp resp)
		{
			loginRewardListResp = resp;
		});
		// A positive NetTestDuration adds an artificial delay, logged first, before polling for
		// the response.
		if (GameConfig.NetTestDuration > 0f)
		{
			UnityEngine.Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new UnityEngine.WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (loginRewardListResp == null)
		{
			yield return null;
		}
		_callBack(loginRewardListResp);
	}

	private static Action<LoginRewardListResp> action;

	private static TocHandler handler;
}
