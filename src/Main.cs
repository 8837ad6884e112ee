/*
 * Loads each level of the main scene and manages the player and the other team miners in it. Start
 * runs the resume logic, then starts the ExchangeLayer coroutine, which shows the loading screen
 * and waits on global loading flags. The coroutine then requests a room from the server or takes
 * the one given, and hands it to Build. Build rebuilds the room, places every miner at a random
 * point in the main room and, once the loading UI finishes, sets up the battle UI for the map
 * type. The miner helpers below apply one operation to player and then to each entry in miners.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;


public class Main : MonoBehaviour
{
    public MinerInfo player;                                                // 主码农
    /// <summary>
    /// Only set, to true, in the boss banner callback inside Build.
    /// </summary>
    public bool showDuration;                                               // 是否显示boss时间
    public List<MinerInfo> miners = new List<MinerInfo>();                  // 所有码农

    void Start ()
    {
        Debug.Log("udid:" + GameConfig.udid);
        
        // 加载界面
        GlobalLoading.LoadingHide();

        // 进入界面
        OnApplicationPause(false);
        Exchange(null, GlobalConfig.ExchangeLayerType.First);
    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background and false when it returns;
    /// Start also calls it with false. Going out schedules an offline notification only once user
    /// Progress is above 18. Coming back clears notifications and runs the back-to-game check.
    /// </summary>
    void OnApplicationPause(bool parse)                                     // 切入切出   e.g.查看通知栏/Home键
    {
        if (parse)                                                          // 切出  
        {
            if (GlobalData.user.Progress > 18)
            {
                GlobalStatic.NotificationMessage(GlobalCSV.Translate("OfflineNotification"), GameConfig.offlineMinuteMax);
            }
        }
        else                                                                // 切入 
        {
            GlobalStatic.CleanNotification();

            GlobalGame.BackGameCheck();
        }
    }

    /// <summary>
    /// Runs the level change as a coroutine so the waits in ExchangeLayer do not block the frame; a
    /// null room means one is requested from the server.
    /// </summary>
    public void Exchange(Protocol.RandomRoom room = null, GlobalConfig.ExchangeLayerType _exchangeType = GlobalConfig.ExchangeLayerType.Normal)
    {
        StartCoroutine(ExchangeLayer(room, _exchangeType));
    }
    IEnumerator ExchangeLayer(Protocol.RandomRoom room = null, GlobalConfig.ExchangeLayerType _exchangeType = GlobalConfig.ExchangeLayerType.Normal)
    {
        // Cleared by the loading callback; the coroutine only ends after the loading animation
        // reports it is done.
        bool loadingAni = true;

        GlobalLoading.Loading(() => { loadingAni = false; },  _exchangeType);

        // Portal changes already have a room, so Build runs at once and only the final wait on the
        // loading animation applies.
        if (_exchangeType == GlobalConfig.ExchangeLayerType.Portal)         // 传送门可以直接开始构建
        {
            Build(room);
        }
        else
        {
            // 先等一会 且 同步python
            yield return new WaitForSeconds(1.5f);                        
            while (GlobalData.loading)
            {
                yield return 1;
            }

            // 跳转至什么关卡
            int floor = GlobalGame.FloorValue(GlobalData.user.Layer);
            if (floor != 0)
            {
                GlobalServer.LayerExchange(floor);
            }

            // 请求数据
            if (room == null)
            {
                GlobalServer.ReqRoom(Build);
                // Waits until the load state leaves Not; Build sets it back to Not at the end of
                // its loading-UI callback.
                while (GlobalGame.loading == GlobalGame.LoadType.Not)// 等同步
                {
                    yield return 1;
                }
            }
            else
            {
                Build(room);
            }
            while (GlobalGame.IsLoading())
            {
                yield return 1;
            }
        }

        // 等加载界面隐藏
        while (loadingAni)
        {
            yield return 1;
        }
    }

    /// <summary>
    /// The order of steps matters: old rooms and active mines are cleared and unused assets
    /// unloaded before NewRoom2 builds the new room. Miners are placed only after that, on random
    /// points of the new main room. UI setup by map type and the reset of GlobalGame.loading to Not
    /// run later, in the loadUI callback.
    /// </summary>
    void Build(Protocol.RandomRoom room)
    {
        // room.Type is cast straight to MapType, so its number must match the enum values; Boss
        // maps also get BGM track 1, others track 0.
        GlobalConfig.MapType type = (GlobalConfig.MapType)room.Type;

        // 构建地图 
        GlobalConfig.EventType eventT = GlobalConfig.EventType.None;
        GlobalAudio.BGMVolume(1);
        GlobalAudio.playBGM(true, type == GlobalConfig.MapType.Boss ? 1 : 0);

            RoomManager.Clear();
        
        GlobalGame.activeMinesList.Clear();
        Resources.UnloadUnusedAssets();
        
        RoomManager.NewRoom2(room);
        

        // 然后构建入口店员                               
        if (player == null)
        {
            // First build: the player is created from GlobalData.me and the rest of the team is
            // spawned at the player's point.
            player = new MinerInfo(RoomManager.randomPointInMainRoom(), GlobalData.me);
            AddMiners();
        }
        else
        {
            // Later builds reuse the existing objects: each is moved to a new random point,
            // Clear(false) drops its target and path but keeps the GameObject, and it is set to
            // Stand.
            player.point = RoomManager.randomPointInMainRoom();
            player.position = player.point.position();
            player.Clear(false);
            player.changeStatus(MinerInfo.MinerStatus.Stand);
            
            foreach (MinerInfo m in miners)
            {
                m.point = RoomManager.randomPointInMainRoom();
                m.position = m.point.position();
                m.Clear(false);
                m.changeStatus(MinerInfo.MinerStatus.Stand);
            }
        }
        player.point.setActive();
        GlobalController.mainCamera.GetComponent<Camera>().transform.position = new Vector3(player.position.x, player.position.y, GlobalController.mainCamera.GetComponent<Camera>().transform.position.z);
        RoomManager.CheckDynamic();
        hideMiners(false);


        // 给动画留点时间执行
        float loadValue = 0.5f;

        GlobalController.mainUI.UpdateFloorText();
        // Auto battle is set here for any map but Boss, then set again in the callback for Normal
        // maps only.
        GlobalController.mainUI.UpdateAutoBattle(type != GlobalConfig.MapType.Boss);
            
        // 通知完成
        GlobalController.loadUI.Loading(false, loadValue, () =>
        {
            // 店员显示
            hideMiners(false);

            GlobalController.mainUI.battleBT.SetActive(type == GlobalConfig.MapType.Normal);
            GlobalController.mainUI.UpdateAutoBattle(type == GlobalConfig.MapType.Normal);

            switch (type)
            {
                case GlobalConfig.MapType.Boss:
                    GlobalController.mainUI.battleHP.SetActive(true);
                    // Gives the HP mask the full width of the current HP bar, so the boss bar
                    // starts full.
                    GlobalController.mainUI.battleHPMask.sizeDelta = new Vector2(GlobalController.mainUI.battleHPCurrent.GetComponent<RectTransform>().sizeDelta.x, GlobalController.mainUI.battleHPMask.sizeDelta.y);
                    
                    GlobalGame.ResetBoss();

                    GlobalController.bannerUI.BuildShow(true, () =>
                    {
                        showDuration = true;
                    }, string.Format(GlobalCSV.Translate("Layer"), GlobalData.user.Layer) + "\n" + GlobalCSV.Translate("EvilDiamond"));
                    break;

                case GlobalConfig.MapType.Event:
                    GlobalController.bannerUI.Build(string.Format(GlobalCSV.Translate("Layer"), GlobalData.user.Layer) + "\n" + GlobalCSV.Translate(eventT.ToString()));
                    break;

                case GlobalConfig.MapType.Normal:
                    GlobalController.bannerUI.Build(string.Format(GlobalCSV.Translate("Layer"), GlobalData.user.Layer));
                    break;
            }

            // 正常计时
            GlobalGame.loading = GlobalGame.LoadType.Not;

        });
    }

    #region miners
    /// <summary>
    /// Spawns one miner at the player's current point; with no player nothing is added. At Progress
    /// 9 the new miner is created but hidden.
    /// </summary>
    public void AddMiner(MinerDataNew data)
    {
        if (player == null)
        {
            return;
        }

        MinerInfo info = new MinerInfo(player.point, data);
        miners.Add(info);

        if (GlobalData.user.Progress == 9)
        {
            info.gameObject.SetActive(false);
        }
    }

    public void AddMiners()
    {
        for (int i = 0; i < GlobalData.miners.Count; i++)
        {
            MinerDataNew data = GlobalData.miners[i];

            // Skips data not in the team, and the player's own data, which is already represented
            // by player.
            if (!GlobalGame.TeamContainsMiner(data) || data == GlobalData.me)
            {
                continue;
            }

            AddMiner(data);
        }
    }

    /// <summary>
    /// Matches by data.Equals and removes the first match only; the break is needed because
    /// removing from miners inside the foreach would break its enumerator on the next step.
    /// </summary>
    public void RemoveMiner(MinerDataNew data)
    {
        foreach (MinerInfo miner in miners)
        {
            if (miner.data.Equals(data))
            {
                miner.Clear(true);
                miners.Remove(miner);

                break;
            }
        }
    }

    public void RemoveMiners() 
    {
        // Iterates a copy because RemoveMiner removes from miners.
        List<MinerInfo> list = new List<MinerInfo>(miners);
        foreach (MinerInfo miner in list)
        {
            MinerDataNew data = miner.data;

            RemoveMiner(data);
        }
    }

    /// <summary>
    /// On boss-style layers, marks half the miners (rounded down) as stoneNow, picked at random
    /// without repeats because each pick is removed from a copy. For example, 5 miners give index
    /// 2, so two distinct miners are marked; clearMinersFlag clears the marks.
    /// </summary>
    public void resetBoss(bool _showDuration = false)
    {
        if (GlobalGame.isStyleBoss())
        {
            List<MinerInfo> minerList = new List<MinerInfo>();
            minerList.AddRange(miners);

            int index = minerList.Count / 2;

            for (int i = 0; i < index; i++)
            {
                MinerInfo m = minerList[Random.Range(0, minerList.Count)];
                m.stoneNow = true;

                minerList.Remove(m);
            }
        }
    }

    /// <summary>
    /// Steps every state machine with GameConfig.dt, only while GlobalGame.isPlaying; the player
    /// goes through UpdatePlayer so the camera follows it.
    /// </summary>
    public void UpdateMiners()  // 更新所有人的状态机逻辑
    {
        if (!GlobalGame.isPlaying)
        {
            return;
        }
                
        if (player != null)
        {
            player.UpdatePlayer(GameConfig.dt);
        }

        foreach (MinerInfo miner in miners)
        {
            miner.UpdateMiner(GameConfig.dt);
        }
    }

    public void hideMiners(bool hide = true)
    {
        foreach (MinerInfo miner in miners)
        {
            miner.gameObject.SetActive(!hide);
            miner.roadNull = 0;
        }

        if (player != null)
        {
            player.gameObject.SetActive(!hide);
            player.roadNull = 0;
        }
    }

    /// <summary>
    /// True only when the player, if any, and every miner are inactive in the hierarchy; with no
    /// player and no miners it returns true.
    /// </summary>
    public bool isHideMiners()
    {
        if (player != null && player.gameObject.activeInHierarchy == true)
        {
            return false;
        }

        foreach (MinerInfo miner in miners)
        {
            if (miner.gameObject.activeInHierarchy == true)
            {
                return false;
            }
        }

        return true;
    }

    public void stoneMiners(float makeStone = 0, bool hasParticle = false, MinerInfo.StoneType st = MinerInfo.StoneType.Force)  // 石化所有人
    {
        if (player != null)
        {
            player.stoneMiner(makeStone, hasParticle, st);
        }

        foreach (MinerInfo miner in miners)
        {
            miner.stoneMiner(makeStone, hasParticle, st);
        }
    }

    public void clearMinersFlag()
    {
        if (player != null)
        {
            player.stoneNow = false;
        }

        foreach (MinerInfo miner in miners)
        {
            miner.stoneNow = false;
        }
    }

    public void exchangeWeapon()    // 更换成另外的武器   仅仅替换
    {
        if (player != null)
        {
            player.exchangeWeapon();
        }

        foreach (MinerInfo miner in miners)
        {
            miner.exchangeWeapon();
        }
    }

    public void checkMinersSkin()
    {
        if (player != null)
        {
            player.BuildSkin();
        }

        foreach (MinerInfo miner in miners)
        {
            miner.BuildSkin();
        }
    }
    #endregion
}
