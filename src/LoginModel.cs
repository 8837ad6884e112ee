/*
 * Sends a login request carrying a user id and token, and routes the server's LoginResp back to a
 * callback. The static constructor registers one response handler with BaseModel. Do stores the
 * callback in a shared static field and sends the request. Request wraps Do in a coroutine that
 * first waits for a connection and then waits for the response.
 */
using Net;
using Protocol;
using System;
using System.Collections;

public class LoginModel : BaseModel
{
	public LoginModel()
	{
	}

	static LoginModel()
	{
		Type respType = typeof(LoginResp);
		if (handler == null)
		{
			handler = delegate(object data)
			{
				LoginResp loginResp = data as LoginResp;
				if (action != null)
				{
					action.Invoke(loginResp);
				}
			};
		}
		AddTocHandler(respType, handler);
	}

	public static void Do(uint _userID, string _token, Action<LoginResp> a)
	{
		action = a;
		LoginReq loginReq = new LoginReq();
		loginReq.UserId = _userID;
		loginReq.Token = _token;
		SendTos(loginReq);
	}

	public static IEnumerator Request(uint _account, string _token, Action<LoginResp> _callBack)
	{
		LoginResp loginResp = null;
		// Waits only for a live connection; GlobalGame.isPlaying is not checked here.
		while (!NetManager.IsConnected())
		{
			yield return null;
		}
		Do(_account, _token, delegate(LoginResp resp)
		{
			loginResp = resp;
		});
		if (GameConfig.NetTestDuration > 0f)
		{
			UnityEngine.Debug.Log("模拟网络等待" + GameConfig.NetTestDuration + "秒");
			yield return new UnityEngine.WaitForSeconds(GameConfig.NetTestDuration);
		}
		while (loginResp == null)
		{
			yield return null;
		}
		_callBack(loginResp);
	}

	private static Action<LoginResp> action;

	private static TocHandler handler;
}
