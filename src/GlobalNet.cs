/*
 * Keeps one cached connection state and wraps each startup request in a coroutine that keeps
 * retrying until the server answers with code 0. Connect registers a single state listener with
 * NetManager. The listener records each state and forwards it to the latest caller, and
 * IsConnected reads that record. Each Request method yields a model's Request coroutine, which
 * fills a local through its callback. It then applies the result to GlobalPrefs, GameConfig or
 * GlobalData, or hands it to a caller. Init must run before Connect for a new host to be used,
 * since Connect reads the stored values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Net;

public class GlobalNet
{
    /// <summary>
    /// Callback from the most recent Connect. Each call replaces it and Disconnect clears it, so
    /// only the last caller hears state changes.
    /// </summary>
    static System.Action<NetClientState> connected;
    /// <summary>
    /// Last state reported through sn, or DISCONNECTED after Disconnect; IsConnected reads only
    /// this value.
    /// </summary>
    static NetClientState state;
    /// <summary>
    /// Listener built on the first Connect and reused, so every later Connect passes the same
    /// delegate instance to NetManager.Event.
    /// </summary>
    static System.Action<NetClientState> sn;
    /// <summary>
    /// Default host and port, used until Init replaces them.
    /// </summary>
    static string ip = "10.8.0.6";
    static int port = 20001;

    /// <summary>
    /// Only stores the values; a connection already open is not affected until the next Connect.
    /// </summary>
    public static void Init(string _ip, int _port)
    {
        ip = _ip;
        port = _port;
    }

    public static void Connect(System.Action<NetClientState> c)
    {
        connected = c;
        if (sn == null)
        {
            // Reads connected when a state arrives rather than capturing it, so a later Connect
            // redirects reports to its own callback without a new listener.
            sn = delegate (NetClientState _state)
            {
                state = _state;
                Debug.Log(state.ToString());
                if (connected != null)
                {
                    connected(state);
                }
            };
        }
        NetManager.Event(sn);
        NetManager.Connect(ip, port);
    }

    public static void Disconnect()
    {
        NetManager.Event(null);
        connected = null;
        // Set directly instead of waiting for a report, so IsConnected returns false as soon as
        // Disconnect returns.
        state = NetClientState.DISCONNECTED;
        NetManager.DisConnect();
    }

    public static bool IsConnected()
    {
        return state == NetClientState.CONNECTED;
    }


    /// <summary>
    /// Registers a guest and saves the returned user id and token to GlobalPrefs, marking the
    /// account as a guest; _callBack runs only after a successful reply.
    /// </summary>
    public static IEnumerator RequestGuestAccount(System.Action _callBack)
    {
        Protocol.GuestAccountResp guestAccountResp = null;
        yield return GuestAccountModel.Request((Protocol.GuestAccountResp resp) =>
        {
            guestAccountResp = resp;
        });
        // Any nonzero code logs, waits one second and yields this coroutine again as a nested
        // call, so retries have no limit and each one adds a level of nesting.
        if (guestAccountResp.Br.Code == 0)
        {
            Debug.Log("注册游客\nUser" + guestAccountResp.UserId);
            GlobalPrefs.Account(guestAccountResp.UserId);
            GlobalPrefs.Token(guestAccountResp.Token);
            GlobalPrefs.Guest(true);
            _callBack();
        }
        else
        {
            Debug.LogError("注册游客失败");
            yield return new WaitForSeconds(1);
            yield return RequestGuestAccount(_callBack);
        }
    }


    /// <summary>
    /// Fetches the game settings and passes them to GameConfig.Init; the coroutine ends only after
    /// a reply with code 0 has been applied.
    /// </summary>
    public static IEnumerator RequestClientConfig()
    {
        Protocol.ClientConfigResp clientConfigResp = null;
        yield return ClientConfigModel.Request((Protocol.ClientConfigResp resp) =>
        {
            clientConfigResp = resp;
        });
        if (clientConfigResp.Br.Code == 0)
        {
            Debug.Log("游戏配置成功");
            GameConfig.Init(clientConfigResp.Config);
        }
        else
        {
            Debug.LogError("游戏配置失败");
            yield return new WaitForSeconds(1);
            yield return RequestClientConfig();
        }
    }


    /// <summary>
    /// Loads the player's data into GlobalData, retrying each second on failure like the other
    /// requests here.
    /// </summary>
    public static IEnumerator RequestUserData()
    {
        Protocol.UserDataResp userDataResp = null;
        yield return UserDataModel.Request((Protocol.UserDataResp resp) =>
        {
            userDataResp = resp;
        });
        if (userDataResp.Br.Code == 0)
        {
            Debug.Log("游戏数据成功");
            Debug.Log(userDataResp.PlayerData);
            GlobalData.Init(userDataResp.PlayerData);
        }
        else
        {
            Debug.LogError("游戏数据失败");
            yield return new WaitForSeconds(1);
            yield return RequestUserData();
        }
    }


    /// <summary>
    /// Passes the whole response to GlobalData.InitDailyData, not just the next valid time that is
    /// logged.
    /// </summary>
    public static IEnumerator RequestLoginRewardList()
    {
        Protocol.LoginRewardListResp loginRewardResp = null;
        yield return LoginRewardListModel.Request((Protocol.LoginRewardListResp resp) =>
        {
            loginRewardResp = resp;
        });
        if (loginRewardResp.Br.Code == 0)
        {
            Debug.Log("每日奖励请求成功:" + loginRewardResp.NextValidTime);
            GlobalData.InitDailyData(loginRewardResp);
        }
        else
        {
            Debug.LogError("每日奖励请求失败");
            yield return new WaitForSeconds(1);
            yield return RequestLoginRewardList();
        }
    }

    /// <summary>
    /// Stores the next time the share reward is available in GlobalData.shareDate.
    /// </summary>
    public static IEnumerator RequestShareRewardInfo()
    {
        Protocol.ShareRewardInfoResp shareRewardInfoResp = null;
        yield return ShareRewardInfoModel.Request((Protocol.ShareRewardInfoResp resp) =>
        {
            shareRewardInfoResp = resp;
        });
        if (shareRewardInfoResp.Br.Code == 0)
        {
            Debug.Log("分享时间请求成功:" + shareRewardInfoResp.NextValidTime);
            GlobalData.shareDate = shareRewardInfoResp.NextValidTime;
        }
        else
        {
            Debug.LogError("分享时间请求失败");
            yield return new WaitForSeconds(1);
            yield return RequestShareRewardInfo();
        }
    }

    /// <summary>
    /// Hands the server's timestamp to _callBack; nothing is stored here, and the caller decides
    /// how to use it.
    /// </summary>
    public static IEnumerator RequestServerTimestamp(System.Action<long> _callBack)
    {
        Protocol.ServerTimestampResp serverTimeResp = null;
        yield return ServerTimestampModel.Request((Protocol.ServerTimestampResp resp) =>
        {
            serverTimeResp = resp;
        });
        if (serverTimeResp.Br.Code == 0)
        {
            Debug.Log("重新设置时间差");
            _callBack(serverTimeResp.Timestamp);
        }
        else
        {
            Debug.LogError("获取服务器时间失败");
            yield return new WaitForSeconds(1);
            yield return RequestServerTimestamp(_callBack);
        }
    }


    /// <summary>
    /// Asks for a room on the given map and passes it to _callBack on code 0. Codes 240 and 271
    /// restart the game and show a tip instead, with no callback and no retry.
    /// </summary>
    public static IEnumerator RequestRoomData(GlobalConfig.MapType _mapType, System.Action<Protocol.RandomRoom> _callBack)
    {
        Protocol.RoomDataResp roomDataResp = null;
        yield return RoomDataModel.Request(_mapType, (Protocol.RoomDataResp resp) =>
        {
            roomDataResp = resp;
        });
        if (roomDataResp.Br.Code == 0)
        {
            Debug.Log("请求" + _mapType.ToString() + "房间成功\n" + roomDataResp.RoomData);
            _callBack(roomDataResp.RoomData);
        }
        else if (roomDataResp.Br.Code == 240)
        {
            Debug.LogError("封号警告");
            GlobalGame.RestartGame();
            // ForbiddenLoginDuration is divided by 60000000000 and then cast to int before
            // formatting; for example 120000000000 gives 2. The result fills the CheatWarnTip
            // text.
            GlobalTips.addTip(string.Format(GlobalCSV.Translate("CheatWarnTip"), GlobalGame.TimestampToStringMin((int)(roomDataResp.ForbiddenLoginDuration / 60000000000))), GlobalCSV.Translate("OK"), null, true);
        }
        else if (roomDataResp.Br.Code == 271)
        {
            Debug.LogError("封号");
            GlobalGame.RestartGame();
            // Same steps as the 240 branch, but with the CheatBanTip text.
            GlobalTips.addTip(string.Format(GlobalCSV.Translate("CheatBanTip"), GlobalGame.TimestampToStringMin((int)(roomDataResp.ForbiddenLoginDuration / 60000000000))), GlobalCSV.Translate("OK"), null, true);
        }
        else
        {
            // Every other code retries after one second with the same map and callback.
            Debug.LogError("请求" + _mapType.ToString() + "房间失败");
            yield return new WaitForSeconds(1);
            yield return RequestRoomData(_mapType, _callBack);
        }
    }



}
