using DG.Tweening;
using Net;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vector2 = UnityEngine.Vector2;

public partial class GlobalGame : MonoBehaviour
{
    /// <summary>
    /// The single component instance made in the static constructor. Static methods cannot start
    /// coroutines themselves, so every StartCoroutine in this class goes through this object, which
    /// survives scene changes.
    /// </summary>
    private static GlobalGame game;

    /// <summary>
    /// Seconds gathered since the last heartbeat request. Update subtracts one heartbeat period
    /// instead of zeroing, so time left over from a long frame counts toward the next beat.
    /// </summary>
    private static float heartbeatCurrent = 0;

    /// <summary>
    /// Seconds not yet spent on fixed-step miner updates. Update drains it in GameConfig.dt slices
    /// and carries the remainder into the next frame.
    /// </summary>
    private static float dtCurrent = 0;

    /// <summary>
    /// Miner picked up while progress is 8; pickMinerRequest sets it. The SaveMiner tutorial
    /// dialogs speak with its name and type. If it is null when that step comes, the step is
    /// skipped.
    /// </summary>
    private static MinerDataNew talkMiner = null;

    /// <summary>
    /// Quit prompt currently on screen. A new Escape press removes it before building another, so
    /// prompts do not stack. The prompt's close callback resets this to null.
    /// </summary>
    private static TipUI tipQuit = null;

    /// <summary>
    /// False until login and InitData have finished, and false again after a disconnect or
    /// RestartGame. While false, Update only handles the Android back key. RequestIAPProduct and
    /// BackGameCheckReq wait for it to become true.
    /// </summary>
    public static bool isPlaying = false;

    /// <summary>
    /// True from the moment a cave event starts until EndCave or a failed request clears it. While
    /// set, Update stops after the heartbeat, and skills, GotoCave and a second cave entry are
    /// refused.
    /// </summary>
    public static bool isCave = false;

    /// <summary>
    /// While true, Update returns early and the boss countdown does not tick. isDoSkillAble also
    /// refuses skills. RestartGame clears it.
    /// </summary>
    public static bool isVideo = false;

    /// <summary>
    /// Set only while a pickup animation with its particle effect plays; the tween's completion
    /// clears it. pickMiner and pickChest ignore new pickups while it is set.
    /// </summary>
    public static bool isPick = false;

    /// <summary>
    /// True between the start of a RoomSettle request and its reply. Mirrors RoomManager.isSettle
    /// being Ing.
    /// </summary>
    public static bool isSettle = false;

    /// <summary>
    /// True while a tutorial dialog chain is open, or while a guide step waits for the player. It
    /// stops Update from rebuilding the same dialog every frame. It also limits BattleAbleNow and
    /// isDoSkillAble to the matching tutorial steps (14 and 5).
    /// </summary>
    public static bool isGuide = false;

    /// <summary>
    /// True while the offline reward panel is open. Update pauses the rest of the loop until the
    /// panel's callback grants the reward and clears the flag.
    /// </summary>
    public static bool isOffline = false;

    public static bool isLoad = false;

    /// <summary>
    /// Stays false on iPhone builds until RequestIAPProduct gets product info. Set to true at once
    /// on other platforms.
    /// </summary>
    public static bool isProductReady = false;

    /// <summary>
    /// Set by InitGameVersion from the version comparison and GameConfig.cnCheck. An iPhone build
    /// newer than the server's version always gets false.
    /// </summary>
    public static bool IsForSale = false;

    /// <summary>
    /// While true, Update presses the battle button whenever BattleAbleNow allows it. A lost boss
    /// fight with this flag skips the revive offer and goes to BossDefeat, which turns it off.
    /// </summary>
    public static bool autoBattle = false;

    public static MinerInfo.MinerStatus statusBefore = MinerInfo.MinerStatus.Mining;

    /// <summary>
    /// Skill currently chosen; a disconnect resets it to All. FastTime has special effects:
    /// GotoFastTime runs only for it, and it blocks boss battles and caves.
    /// </summary>
    public static GlobalConfig.SkillType skill = GlobalConfig.SkillType.All;

    /// <summary>
    /// Payload of the chosen skill. For FastTime, GotoFastTime casts it to the RewardInfo that is
    /// paid out over the skill's duration.
    /// </summary>
    public static object skillData = null;

    /// <summary>
    /// Server time minus local time, in GlobalMath.ConvertDateTimeLong units. CheckTimeOffset
    /// refreshes it on each heartbeat, and TimeNow adds it to the local clock.
    /// </summary>
    private static long timeOffset = 0;

    /// <summary>
    /// Pending offline earnings. When it is non-null and loading is Not, Update opens the offline
    /// panel once and grants the reward when the panel's callback runs.
    /// </summary>
    public static RewardInfo offlineReward;

    /// <summary>
    /// True while the fast-time skill is paying out. Update advances skillDurationCurrent and
    /// grants a share of skillReward each frame.
    /// </summary>
    public static bool isSkill = false;

    /// <summary>
    /// Set when fast-time finishes. Update then shows the summary dialog once loading returns to
    /// Not, and the dialog's callback clears the flag.
    /// </summary>
    public static bool isSkillDialog = false;

    /// <summary>
    /// Simulated minutes that fast-time represents, used only for the banner text. Example: skill
    /// value 60 with a horn core multiplier of 1.2 gives 72.
    /// </summary>
    public static int skillDurationValue = 10;

    /// <summary>
    /// Real seconds the fast-time payout lasts. GotoFastTime sets it from
    /// GameConfig.skillTimeDuration.
    /// </summary>
    public static float skillDuration = 10;

    /// <summary>
    /// Elapsed real seconds of fast-time. Clamped to skillDuration, so progress never goes above 1.
    /// </summary>
    public static float skillDurationCurrent = 0;

    /// <summary>
    /// Full reward the server assigned to this fast-time run. Its lists and totals are handed out
    /// in slices by progress.
    /// </summary>
    public static RewardInfo skillReward;

    /// <summary>
    /// Running total already granted this fast-time run. Each frame grants only the difference
    /// between the new total and this one, so nothing is paid twice.
    /// </summary>
    public static RewardInfo skillRewardLast;

    /// <summary>
    /// Boss stage of the current layer. Boss is a first attempt; BossVideo is a revived attempt,
    /// which gets extra credited duration on a win and no second revive offer.
    /// </summary>
    public static BossStatusType isBoss = BossStatusType.Not;

    /// <summary>
    /// Seconds left in the boss fight. Counts down from GameConfig.battleDurationBase and is
    /// clamped at 0 when time runs out.
    /// </summary>
    public static float bossDurationCurrent = 0;

    /// <summary>
    /// True while the boss countdown and style effects run. ResetBoss sets it; BossOver and
    /// BossDefeat clear it.
    /// </summary>
    public static bool bossBattle = false;

    /// <summary>
    /// Transition state. Not means free play; Normal and Win mean a layer change, settlement or
    /// load is running. It starts as Normal, so Update's dialogs and auto-battle stay off until a
    /// transition sets it to Not.
    /// </summary>
    public static LoadType loading = LoadType.Normal;

    /// <summary>
    /// Points that miners can currently target. addPointInfoActive and removePointInfoActive keep
    /// it free of duplicates, and getPointInfoNearest returns it sorted.
    /// </summary>
    public static List<PointInfo> activeMinesList = new List<PointInfo>();

    /// <summary>
    /// Runs the first time any GlobalGame static is touched. It builds a hidden persistent object
    /// so that coroutines and the Update loop keep running across scene loads.
    /// </summary>
    static GlobalGame()
    {
        GameObject obj = new GameObject("GlobalGame");
        UnityEngine.Object.DontDestroyOnLoad(obj);
        game = obj.AddComponent<GlobalGame>();
    }

    /// <summary>
    /// On iPhone, starts a product-info coroutine that first waits for isPlaying and retries every
    /// 10 seconds until it succeeds. On other platforms purchases count as ready at once.
    /// </summary>
    public static void Init()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            isProductReady = false;
            game.StartCoroutine(RequestIAPProduct());
        } else {
            isProductReady = true;
        }
    }

    /// <summary>
    /// Unity calls this each frame on the single instance; all state it touches is static. The
    /// heartbeat runs whenever isPlaying is set, while the gameplay part below stops at the first
    /// pause condition.
    /// </summary>
    void Update()
    {
        // Only Android builds handle the Escape key, which is mapped to the system back button
        // there.
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyDown(KeyCode.Escape)) {
                // Dropping the old prompt first keeps a single quit prompt even when the key is
                // pressed many times.
                if (tipQuit != null) {
                    GlobalTips.removeTip(tipQuit);
                }
                tipQuit = GlobalTips.addTip(GlobalCSV.Translate("QuitTip"), GlobalCSV.Translate("Quit"), () =>
                {
                    Application.Quit();
                }, true).Close(() =>
                {
                    tipQuit = null;
                });
            }
        }

        // Before login finishes, nothing below runs, including heartbeats.
        if (!isPlaying) {
            return;
        }

        // The heartbeat comes before the pause checks, so the server time keeps syncing during
        // caves, videos and the offline panel. Example: with a 30-second period and a frame that
        // ends at 30.02, one request is sent and 0.02 is carried over.
        heartbeatCurrent += Time.deltaTime;
        if (heartbeatCurrent >= GameConfig.heartbeatDuration) {
            heartbeatCurrent -= GameConfig.heartbeatDuration;
            game.StartCoroutine(HeartbeatRequest(false));
        }

        //有特殊情况暂时停止
        if (isCave) {
            // Each of these early returns freezes gameplay for the frame while a special mode is
            // open or the scene UI is not ready.
            return;
        }

        if (isVideo) {
            return;
        }

        if (isOffline) {
            return;
        }

        // GlobalController.isLoad stays false until the main scene's UI exists. Every later step
        // uses that UI.
        if (!GlobalController.isLoad) {
            return;
        }

        //矿洞发生
        if (GlobalData.caveEvent != GlobalConfig.EventType.None) {
            // A cave event queued in GlobalData opens the cave UI once. The event is cleared so it
            // is not rebuilt next frame, and isCave pauses the loop until the cave ends.
            isCave = true;
            GlobalController.caveEnterUI.Build(GlobalData.caveEvent, GlobalData.caveQuality);
            GlobalData.caveEvent = GlobalConfig.EventType.None;
        }

        // Dialogs and auto battle are handled only when no layer change or load is in progress.
        if (loading == LoadType.Not) {
            // The offline reward comes before every other dialog. The early return stops the skill
            // summary and tutorial from opening in the same frame.
            if (offlineReward != null && !isOffline) {
                isOffline = true;
                GlobalController.offlineUI.Build(offlineReward, () =>
                {
                    rewardAdd(offlineReward);
                    offlineReward = null;
                    isOffline = false;
                });
                return;
            }

            // Builds the fast-time summary from the full skillReward. Example: 3 miners and
            // minerSell 2 make the miner line show 5 and the auto-sold part show 2. A section is
            // added only when its counts are non-zero.
            if (isSkillDialog) {
                string dialogMessae = string.Format(GlobalCSV.Translate("SkillRewardTip"), skillReward.gold.ValuePowerToString(), skillReward.diamond);
                if (skillReward.miners.Count > 0 || skillReward.minerSell != 0) {
                    dialogMessae = dialogMessae + "\n" + string.Format(GlobalCSV.Translate("OfflineTipMiner"), skillReward.miners.Count + skillReward.minerSell);
                    if (skillReward.minerSell != 0) {
                        dialogMessae = dialogMessae + string.Format(GlobalCSV.Translate("OfflineTipMinerAuto"), skillReward.minerSell);
                    }
                }
                if (skillReward.chests.Count > 0 || skillReward.chestSell != 0) {
                    dialogMessae = dialogMessae + "\n" + string.Format(GlobalCSV.Translate("OfflineTipChest"), skillReward.chests.Count + skillReward.chestSell);
                    if (skillReward.chestSell != 0) {
                        dialogMessae = dialogMessae + string.Format(GlobalCSV.Translate("OfflineTipChestAuto"), skillReward.chestSell);
                    }
                }
                if (skillReward.caveCount != 0) {
                    dialogMessae = dialogMessae + "\n" + string.Format(GlobalCSV.Translate("OfflineTipCave"), skillReward.caveCount);
                }
                // While isSkillDialog is still set, each frame returns here and no tutorial step
                // runs until the dialog's callback clears the flag.
                GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), dialogMessae, GlobalConfig.MinerType.Me, () =>
                {
                    GlobalController.dialogUI.gameObject.SetActive(false);
                    isSkillDialog = false;
                });
                return;
            }

            // Tutorial steps are keyed by the stored progress number. A step that opens a dialog
            // sets isGuide so that later frames skip this switch. Its last callback advances
            // progress and clears isGuide, which lets the next frame run the following step.
            if (!isGuide) {
                switch ((GlobalConfig.ProgressType)GlobalData.user.Progress) {
                    case GlobalConfig.ProgressType.Awake:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogAwake1"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogAwake2"), GlobalConfig.MinerType.Me, () =>
                            {
                                GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogAwake3"), GlobalConfig.MinerType.Me, () =>
                                {
                                    GlobalController.dialogUI.gameObject.SetActive(false);
                                    GlobalData.UserAddProgress();
                                    isGuide = false;
                                });
                            });
                        });
                        break;
                    case GlobalConfig.ProgressType.FirstDiamond:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogFirstDiamond1"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogFirstDiamond2"), GlobalConfig.MinerType.Me, () =>
                            {
                                GlobalController.dialogUI.gameObject.SetActive(false);
                                GlobalData.UserAddProgress();
                                isGuide = false;
                            });
                        });
                        break;
                    case GlobalConfig.ProgressType.Upgrade:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogUpgrade1"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogUpgrade2"), GlobalConfig.MinerType.Me, () =>
                            {
                                GlobalController.dialogUI.gameObject.SetActive(false);
                                GlobalData.UserAddProgress();
                                isGuide = false;
                            });
                        });
                        break;
                    case GlobalConfig.ProgressType.FindMiner:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogFindMiner1"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogFindMiner2"), GlobalConfig.MinerType.Me, () =>
                            {
                                GlobalController.dialogUI.gameObject.SetActive(false);
                                GlobalData.UserAddProgress();
                                isGuide = false;
                            });
                        });
                        break;
                    // With no saved miner to talk to, the step is skipped. The recursive call runs
                    // the whole of Update again in this frame, heartbeat and dt accumulators
                    // included, so the next step starts at once.
                    case GlobalConfig.ProgressType.SaveMiner:
                        if (talkMiner == null) {
                            GlobalData.UserAddProgress();
                            Update();
                            return;
                        }
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.NameWithKey(talkMiner.Name), GlobalCSV.Translate("DialogSaveMiner1"), talkMiner.Type, () =>
                        {
                            GlobalController.dialogUI.Build(GlobalCSV.NameWithKey(talkMiner.Name), GlobalCSV.Translate("DialogSaveMiner2"), talkMiner.Type, () =>
                            {
                                GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogSaveMiner3"), GlobalConfig.MinerType.Me, () =>
                                {
                                    // The four quality colors are inserted as hex codes into the
                                    // last SaveMiner line, so the text can color each quality
                                    // name.
                                    GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), string.Format(GlobalCSV.Translate("DialogSaveMiner4"), GlobalMath.colorHx16(colorWithQuality(GlobalConfig.QualityType.Common)), GlobalMath.colorHx16(colorWithQuality(GlobalConfig.QualityType.Rare)), GlobalMath.colorHx16(colorWithQuality(GlobalConfig.QualityType.Epic)), GlobalMath.colorHx16(colorWithQuality(GlobalConfig.QualityType.Legendary))), GlobalConfig.MinerType.Me, () =>
                                    {
                                        GlobalController.dialogUI.gameObject.SetActive(false);
                                        GlobalData.UserAddProgress();
                                        isGuide = false;
                                        // After the rescue dialogs, the layer is settled and then
                                        // reloaded in place with the win animation (next=false,
                                        // showWin=true).
                                        RoomSettle(false, () =>
                                        {
                                            GotoNextLayer(false, true);
                                        });
                                    });
                                });
                            });
                        });
                        break;
                    case GlobalConfig.ProgressType.CollectPiece:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), string.Format(GlobalCSV.Translate("DialogCollectPiece"), GameConfig.pieceDiamondCount), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.gameObject.SetActive(false);
                            GlobalData.UserAddProgress();
                            isGuide = false;
                        });
                        break;
                    case GlobalConfig.ProgressType.BattleBoss:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogBattleBoss"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.gameObject.SetActive(false);
                            GlobalData.UserAddProgress();
                            isGuide = false;
                        });
                        break;
                    case GlobalConfig.ProgressType.DeepFloor:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogDeepFloor"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.gameObject.SetActive(false);
                            GlobalData.UserAddProgress();
                            isGuide = false;
                        });
                        break;
                    case GlobalConfig.ProgressType.AskNotification:
                        isGuide = true;
                        GlobalController.dialogUI.Build(GlobalCSV.Translate("Me"), GlobalCSV.Translate("DialogAskNotification"), GlobalConfig.MinerType.Me, () =>
                        {
                            GlobalController.dialogUI.gameObject.SetActive(false);
                            GlobalData.UserAddProgress();
                            isGuide = false;
                            GlobalController.eventsUI.dailyEvent.GetComponent<EventUI>().Refresh(true);
                            GlobalController.eventsUI.giftEvent.GetComponent<EventUI>().Refresh(true);
                            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                                GlobalTransport.AskForNotifications();
                            }
                        });
                        break;
                    // The Guide* steps only set isGuide and wait. Other code clears the flag:
                    // upgradeMiner at progress 3 or lower, GotoBossRequest at 14 or lower.
                    // BattleAbleNow still allows the boss while isGuide is set at progress 14.
                    case GlobalConfig.ProgressType.GuideUpgrade:
                        isGuide = true;
                        break;
                    case GlobalConfig.ProgressType.GuideSkill:
                        isGuide = true;
                        break;
                    case GlobalConfig.ProgressType.GuideBattleBoss:
                        isGuide = true;
                        break;
                }
            }

            // Auto battle clicks the real battle button, so it runs the same handler as a manual
            // press.
            if (autoBattle && BattleAbleNow()) {
                GlobalController.mainUI.battleBT.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
            }
        }

        // Fixed-step simulation that runs whether or not a transition is in progress. Example: dt
        // 0.02 and a 0.05 s frame give two UpdateMiners calls and carry 0.01.
        dtCurrent += Time.deltaTime;
        while (dtCurrent >= GameConfig.dt) {
            GlobalController.main.UpdateMiners();
            dtCurrent -= GameConfig.dt;
        }

        //状态中
        if (isSkill) {
            // Fast-time payout. When the time is up, the final frame still runs the grant below
            // with progress exactly 1, so the whole reward is handed out.
            skillDurationCurrent += Time.deltaTime;
            //状态结束
            if (skillDurationCurrent > skillDuration) {
                // The clamp keeps progress at 1 and the banner at the full simulated time. The
                // load screen's callback sets loading to Not, which lets the summary dialog open.
                skillDurationCurrent = skillDuration;
                isSkill = false;
                isSkillDialog = true;
                GlobalController.bannerUI.BuildShow(false, null, null);
                GlobalController.loadUI.Loading(false, 0.5f, () =>
                {
                    loading = LoadType.Not;
                    GlobalController.mainUI.battleBT.SetActive(true);
                    GlobalController.mainUI.UpdateAutoBattle(true);
                });
            }

            // Grants the cumulative share for this progress minus what was already granted.
            // Example: 5 chests at progress 0.3 give ceil(1.5) = 2; if 1 was already granted,
            // GetRange(1, 1) adds chest index 1. At progress 1, ceil(count) = count, so each item
            // is granted once.
            float progress = skillDurationCurrent / skillDuration;
            int chestSell = Mathf.CeilToInt(progress * skillReward.chests.Count);
            int minerSell = Mathf.CeilToInt(progress * skillReward.miners.Count);
            int caveCount = Mathf.CeilToInt(progress * skillReward.caveCount);
            // In the running total, chestSell and minerSell hold how many chests and miners have
            // been handed out so far. The next frame uses them as the GetRange start index.
            RewardInfo _rewardNow = new RewardInfo
            {
                diamond = (long)(progress * skillReward.diamond),
                gold = progress * skillReward.gold,
                caveCount = caveCount,
                chestSell = chestSell,
                minerSell = minerSell
            };
            RewardInfo _rewardDeltaNow = new RewardInfo
            {
                diamond = _rewardNow.diamond - skillRewardLast.diamond,
                gold = _rewardNow.gold - skillRewardLast.gold,
                caveCount = _rewardNow.caveCount - skillRewardLast.caveCount,
                chests = skillReward.chests.GetRange(skillRewardLast.chestSell, chestSell - skillRewardLast.chestSell),
                miners = skillReward.miners.GetRange(skillRewardLast.minerSell, minerSell - skillRewardLast.minerSell)
            };

            skillRewardLast = _rewardNow;
            // showText false only refreshes the counters, so the per-frame trickle shows no
            // floating numbers.
            rewardAdd(_rewardDeltaNow, false);
            // The banner scales the simulated minutes by progress. Example: 72 minutes at progress
            // 0.5 shows 36 minutes.
            GlobalController.bannerUI.BuildText(GlobalCSV.Translate("TotalTime") + "\n" + TimestampToStringMin((int)(skillDurationValue * progress)));
        }

        //状态中
        if (bossBattle && loading == LoadType.Not && !isVideo) {
            bossDurationCurrent -= Time.deltaTime;
            //状态结束
            if (bossDurationCurrent < 0) {
                bossDurationCurrent = 0;
                BossOver(false);
            }
            if (GlobalController.main.showDuration) {
                if (bossDurationCurrent == 0) {
                    GlobalController.bannerUI.BuildText(GlobalCSV.Translate("Defeat"));
                } else {
                    GlobalController.bannerUI.BuildText(GlobalCSV.Translate("RemainTime") + "\n" + bossDurationCurrent.ToString("f1"));
                }
            }
            // The layer's style decides how fast miners turn to stone as time runs out; all calls
            // use StoneType.Max. Example with base 30: Stone gives 1 - t*2/30, positive only in
            // the last 15 seconds, and 0.8 at t=3. Freeze uses factor 10, positive only in the
            // last 3 seconds. Lava uses factor 5 and also adds deltaTime × elapsed × 0.1 each
            // frame.
            switch (styleWithLayer()) {
                case GlobalConfig.StyleType.Stone:
                    if (GlobalController.main.player != null) {
                        GlobalController.main.player.stoneMiner(1f - (bossDurationCurrent * 2f / GameConfig.battleDurationBase), false, MinerInfo.StoneType.Max);
                        if (bossBattle) {
                            // Background music volume follows the player's stone value.
                            GlobalAudio.BGMVolume(GlobalController.main.player.stoneValue);
                        }
                    }
                    foreach (MinerInfo miner in GlobalController.main.miners) {
                        if (miner.stoneNow) {
                            // A miner already turned to stone gets 2 × elapsed seconds, which
                            // passes 1 after half a second of fight time.
                            miner.stoneMiner(2f * (GameConfig.battleDurationBase - bossDurationCurrent), false, MinerInfo.StoneType.Max);
                        } else {
                            miner.stoneMiner(1f - (bossDurationCurrent * 2f / GameConfig.battleDurationBase), false, MinerInfo.StoneType.Max);
                        }
                    }
                    break;
                case GlobalConfig.StyleType.Freeze:
                    if (GlobalController.main.player != null) {
                        GlobalController.main.player.stoneMiner(1f - (bossDurationCurrent * 10f / GameConfig.battleDurationBase), false, MinerInfo.StoneType.Max);
                        if (bossBattle) {
                            GlobalAudio.BGMVolume(GlobalController.main.player.stoneValue);
                        }
                    }
                    foreach (MinerInfo miner in GlobalController.main.miners) {
                        if (miner.stoneNow) {
                            miner.stoneMiner(2f * (GameConfig.battleDurationBase - bossDurationCurrent), false, MinerInfo.StoneType.Max);
                        } else {
                            miner.stoneMiner(1f - (bossDurationCurrent * 10f / GameConfig.battleDurationBase), false, MinerInfo.StoneType.Max);
                        }
                    }
                    break;
                case GlobalConfig.StyleType.Lava:
                    if (GlobalController.main.player != null) {
                        GlobalController.main.player.stoneMiner(Time.deltaTime * (GameConfig.battleDurationBase - bossDurationCurrent) * 0.1f, false, MinerInfo.StoneType.Add);
                        GlobalController.main.player.stoneMiner(1f - (bossDurationCurrent * 5f / GameConfig.battleDurationBase), false, MinerInfo.StoneType.Max);
                        if (bossBattle) {
                            GlobalAudio.BGMVolume(GlobalController.main.player.stoneValue);
                        }
                    }
                    foreach (MinerInfo miner in GlobalController.main.miners) {
                        if (miner.stoneNow) {
                            miner.stoneMiner(2f * (GameConfig.battleDurationBase - bossDurationCurrent), false, MinerInfo.StoneType.Max);
                        } else {
                            miner.stoneMiner(Time.deltaTime * (GameConfig.battleDurationBase - bossDurationCurrent) * 0.1f, false, MinerInfo.StoneType.Add);
                            miner.stoneMiner(1f - (bossDurationCurrent * 5f / GameConfig.battleDurationBase), false, MinerInfo.StoneType.Max);
                        }
                    }
                    break;
            }

            // The boss HP bar mask is the full bar width scaled by the boss point's remaining HP
            // fraction; its height is kept.
            GlobalController.mainUI.battleHPMask.sizeDelta = new Vector2(RoomManager.bossPoint.hpProgress() * GlobalController.mainUI.battleHPCurrent.GetComponent<RectTransform>().sizeDelta.x, GlobalController.mainUI.battleHPMask.sizeDelta.y);
        }
    }

    /// <summary>
    /// Waits for login, then requests product info and polls a flag set by the callback. On failure
    /// it waits 10 seconds and runs itself again as a nested coroutine, so it repeats until a
    /// success.
    /// </summary>
    private static IEnumerator RequestIAPProduct()
    {
        while (!isPlaying) {
            yield return null;
        }
        bool isEnd = false;
        bool isSuccess = false;
        GlobalIAP.requestProductInfo((success) =>
        {
            isEnd = true;
            isSuccess = success;
        });
        while (!isEnd) {
            yield return null;
        }
        if (isSuccess) {
            isProductReady = true;
        } else {
            yield return new WaitForSeconds(10);
            yield return RequestIAPProduct();
        }
    }

    /// <summary>
    /// 开始游戏
    /// </summary>
    public static void GameConnect(Action<bool> _callBack)
    {
        GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "游戏登录");
        GlobalNet.Connect((_state) =>
        {
            UnityEngine.Debug.Log("链接服务器");
            switch (_state) {
                case NetClientState.CONNECTED:
                    Login((isSuccess) =>
                    {
                        if (isSuccess) {
                            game.StartCoroutine(InitData(() =>
                            {
                                // Push handlers are registered only after InitData, so their
                                // callbacks find GlobalData already filled.
                                InitNotifyEvent();
                                GlobalLoading.LoadingHide();
                                isPlaying = true;
                                _callBack(isSuccess);
                            }));
                        } else {
                            GlobalLoading.LoadingHide();
                            _callBack(isSuccess);
                        }
                    });
                    break;
                case NetClientState.DISCONNECTED:
                    GlobalNet.Disconnect();
                    isPlaying = false;
                    skill = GlobalConfig.SkillType.All;
                    skillData = null;
                    // loading is set to Not here. If the reconnect reaches InitData, no transition
                    // left over from the dropped session blocks play.
                    loading = LoadType.Not;
                    isCave = false;
                    GameCheck(() =>
                    {
                        GameConnect((isSuccess) =>
                        {
                            if (!isSuccess) {
                                if (!GlobalPrefs.IsGuest()) {
                                    GlobalPrefs.ClearAccount();
                                }
                                RestartGame();
                                GlobalTips.addTip(GlobalCSV.Translate("LoginTip"), GlobalCSV.Translate("OK"), null, true);
                            } else {
                                game.StartCoroutine(HeartbeatRequest(true));
                            }
                        });
                    });
                    break;
            }
        });
    }

    /// <summary>
    /// 游戏重连与版本检查
    /// </summary>
    public static void GameCheck(Action _callBack)
    {
        isPlaying = false;
        GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "游戏重连");
        InitGameVersion(() =>
        {
            InitServerInfo(() =>
            {
                InitUrlConfig(() =>
                {
                    GlobalLoading.LoadingHide();
                    _callBack();
                });
            });
        });
    }

    /// <summary>
    /// 请求游戏最新版本并处理
    /// </summary>
    /// <param name="callback"></param>
    public static void InitGameVersion(Action callback)
    {
        UnityEngine.Debug.Log("请求游戏版本:" + GameConfig.HttpVersionURL);
        GlobalHttp.Get(GameConfig.HttpVersionURL, (code, j) =>
        {
            UnityEngine.Debug.Log(j);
            if (code != GlobalHttp.HttpCode.OK) {
                GlobalLoading.LoadingHide();
                GlobalTips.addTip(GlobalCSV.Translate("NetworkError"), GlobalCSV.Translate("Retry"), () =>
                {
                    GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "请求游戏版本");
                    InitGameVersion(callback);
                }, true);
                return;
            }
            string version = j.ObjectWithKey("version").str;
            UnityEngine.Debug.Log("appversion:" + version);
            float newVersion = float.Parse(version);
            float currentVersion = float.Parse(Application.version);
            if (newVersion >= currentVersion) {
                if (!GameConfig.cnCheck) {
                    IsForSale = true;
                } else {
                    IsForSale = false;
                }
                if (newVersion == currentVersion) {
                    callback();
                } else {
                    string desc = j.ObjectWithKey("desc").str;
                    bool isMust = j.ObjectWithKey("isMust").b;
                    string updateUrl = j.ObjectWithKey("updateUrl").str;
                    // The version notes hold literal backslash-n pairs, which are turned into real
                    // line breaks for the tip.
                    desc = desc.Replace("\\n", "\n");
                    GlobalLoading.LoadingHide();
                    TipUI tip = GlobalTips.addTip(string.Format(GlobalCSV.Translate("NewVersionTip"), version + "\n" + desc), GlobalCSV.Translate("DownloadNow"), () =>
                    {
                        Application.OpenURL(updateUrl);
                    }, false);
                    if (!isMust) {
                        tip.Close(() =>
                        {
                            GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "取消更新");
                            callback();
                        });
                    }
                    // Left alignment keeps multi-line version notes readable.
                    tip.GetComponent<TipUI>().contentText.GetComponent<UnityEngine.UI.Text>().alignment = TextAnchor.MiddleLeft;
                }
            } else {
                if (Application.platform == RuntimePlatform.IPhonePlayer) {
                    UnityEngine.Debug.Log("链接苹果测试服");
                    IsForSale = false;
                } else {
                    if (!GameConfig.cnCheck) {
                        IsForSale = true;
                    } else {
                        IsForSale = false;
                    }
                }
                callback();
            }
        });
    }

    /// <summary>
    /// 请求服务器地址
    /// </summary>
    /// <param name="callback"></param>
    public static void InitServerInfo(Action callback)
    {
        UnityEngine.Debug.Log("请求服务器信息:" + GameConfig.HttpServerInfoURL);
        GlobalHttp.GetServerInfo(GameConfig.HttpServerInfoURL, GameConfig.ModuleName, (code, j) =>
        {
            UnityEngine.Debug.Log(j);
            if (code != GlobalHttp.HttpCode.OK) {
                GlobalLoading.LoadingHide();
                GlobalTips.addTip(GlobalCSV.Translate("NetworkError"), GlobalCSV.Translate("Retry"), () =>
                {
                    GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "服务器信息");
                    InitServerInfo(callback);
                }, true);
                return;
            }
            int result = (int)j.ObjectWithKey("code").n;
            if (result != 0) {
                GlobalLoading.LoadingHide();
                GlobalTips.addTip(GlobalCSV.Translate("NetworkError"), GlobalCSV.Translate("Retry"), () =>
                {
                    GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "服务器信息2");
                    InitServerInfo(callback);
                }, true);
                return;
            }
            GlobalNet.Init(j.ObjectWithKey("data").ObjectWithKey("address").str, (int)j.ObjectWithKey("data").ObjectWithKey("port").n);
            callback();
        });
    }

    /// <summary>
    /// 请求URL配置
    /// </summary>
    /// <param name="callback"></param>
    private static void InitUrlConfig(Action callback)
    {
        UnityEngine.Debug.Log("请求URL信息:" + GameConfig.HttpUrlConfigURL);
        GlobalHttp.Get(GameConfig.HttpUrlConfigURL, (code, j) =>
        {
            UnityEngine.Debug.Log(j);
            if (code != GlobalHttp.HttpCode.OK) {
                GlobalLoading.LoadingHide();
                GlobalTips.addTip(GlobalCSV.Translate("NetworkError"), GlobalCSV.Translate("Retry"), () =>
                {
                    GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "URL信息");
                    InitUrlConfig(callback);
                }, true);
                return;
            }

            GameConfig.forumUrl = j.ObjectWithKey("forum").str;
            GameConfig.payUrl = j.ObjectWithKey("recharge").str;
            GameConfig.shareUrl = j.ObjectWithKey("share").str;

            callback();
        });
    }

    /// <summary>
    /// Without a stored account, it first obtains a guest account and then calls itself again,
    /// which takes the login branch now that an account exists.
    /// </summary>
    private static void Login(Action<bool> _callBack)
    {
        if (!GlobalPrefs.IsAccount()) {
            game.StartCoroutine(GlobalNet.RequestGuestAccount(() =>
            {
                Login(_callBack);
            }));
        } else {
            var account = GlobalPrefs.Account();
            UnityEngine.Debug.Log("尝试登录游戏服务器:" + account);
            game.StartCoroutine(LoginRequest(_callBack));
        }
    }

    /// <summary>
    /// Logs in with the stored account and token. Code 0 saves the new token and reports success.
    /// Code 4 restarts the game with the remaining lock time and never calls _callBack. Code 3
    /// saves the returned token and retries after 5 seconds. Any other code reports failure.
    /// </summary>
    private static IEnumerator LoginRequest(Action<bool> _callBack, bool _wait = false)
    {
        if (_wait) {
            yield return new WaitForSeconds(5);
        }

        Protocol.LoginResp loginResp = null;
        yield return LoginModel.Request(GlobalPrefs.Account(), GlobalPrefs.Token(),
            (Protocol.LoginResp resp) =>
            {
                loginResp = resp;
            });

        // The response callback may arrive after the request coroutine ends, so the loop polls
        // until it fills loginResp.
        while (loginResp == null) {
            yield return null;
        }

        if (loginResp.Br.Code == 0) {
            UnityEngine.Debug.Log("登录成功");
            GlobalPrefs.Token(loginResp.Token);
            _callBack(true);
        } else if (loginResp.Br.Code == 4) {
            UnityEngine.Debug.LogError("封号");
            RestartGame();
            // The divisions treat ForbiddenLoginLeftTime as nanoseconds and convert it to minutes.
            // Example: 7.2e12 becomes 7200 seconds, 120 minutes, shown as 2 hours.
            GlobalTips.addTip(string.Format(GlobalCSV.Translate("CheatBanTip"), TimestampToStringMin((int)(loginResp.ForbiddenLoginLeftTime / 1000 / 1000 / 1000 / 60))), GlobalCSV.Translate("OK"), null, true);
        } else if (loginResp.Br.Code == 3) {
            UnityEngine.Debug.LogError("重复登录");
            GlobalPrefs.Token(loginResp.Token);
            yield return LoginRequest(_callBack, true);
        } else {
            UnityEngine.Debug.LogError("登录失败:" + loginResp);
            _callBack(false);
        }
    }

    /// <summary>
    /// Loads everything after login in a fixed order: client config, then an optional upload of old
    /// save data, then user data, login rewards and share info. On a reconnect it rebuilds the
    /// scene. It ends with the offline reward request, whose callback calls _callBack, so isPlaying
    /// turns on only after every step.
    /// </summary>
    private static IEnumerator InitData(Action _callBack)
    {
        yield return GlobalNet.RequestClientConfig();

        // Old data is uploaded only when the preference flag and the old data both exist. Each
        // value is clamped into range: qualities 1-4 (cores 0-4), miner level 1 to levelMax, star
        // 0 to minerStarMax, item counts at least 0.
        if (GlobalPrefs.OldData() && GlobalData.oldExist) {
            //合成数据
            MigrateOldDataReq old = new MigrateOldDataReq();


            old.BuyDiamondMultiple = GlobalData.oldDoubleDiamond;
            old.CanAutoBattle = GlobalData.oldGift;
            old.CoreCount = GlobalData.oldCoreCount;
            old.CourseProgress = GlobalData.oldProgress;
            old.Diamond = GlobalData.oldDiamond;
            old.GoldPower = GlobalData.oldGold.power;
            old.GoldValue = GlobalData.oldGold.value;
            old.Layer = GlobalData.oldLayer;
            old.MagicCaveNum = GlobalData.oldCave;

            if (GlobalData.oldPhone != null) {
                // A phone number is sent only if it is exactly eleven digits starting with 1.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^1\d{10}$");
                if (regex.IsMatch(GlobalData.oldPhone)) {
                    old.Mobile = GlobalData.oldPhone;
                }
            }

            foreach (var _d in GlobalData.oldChestDataList) {
                Protocol.ChestData dd = new Protocol.ChestData();
                dd.Quality = _d.Quality;
                if (dd.Quality < 1) {
                    dd.Quality = 1;
                } else if (dd.Quality > 4) {
                    dd.Quality = 4;
                }
                dd.Layer = Mathf.Max(_d.Layer, 1);
                old.Chests.Add(dd);
            }

            foreach (var _d in GlobalData.oldCoreDataList) {
                Protocol.CoreData dd = new Protocol.CoreData();
                dd.CoreType = _d.CoreType;
                dd.Quality = _d.Quality;
                if (dd.Quality < 0) {
                    dd.Quality = 0;
                } else if (dd.Quality > 4) {
                    dd.Quality = 4;
                }
                old.CoreDatas.Add(dd);
            }

            foreach (var _d in GlobalData.oldItemDataList) {
                // Do() runs before countDic is read. Each quality count of an old item then
                // becomes its own protocol ItemInfo.
                _d.Do();
                var keys = _d.countDic.Keys;
                foreach (GlobalConfig.QualityType key in keys) {
                    Protocol.ItemInfo dd = new Protocol.ItemInfo();
                    // Item type numbers sit one higher in the protocol than in the old data.
                    dd.ItemType = _d.Type + 1;
                    dd.Quality = (int)key;
                    if (dd.Quality < 1) {
                        dd.Quality = 1;
                    } else if (dd.Quality > 4) {
                        dd.Quality = 4;
                    }
                    dd.Num = Mathf.Max(_d.countDic[key], 0);
                    old.Items.Add(dd);
                }
            }

            foreach (var _d in GlobalData.oldMinerDataList) {
                Protocol.MinerData dd = new Protocol.MinerData();
                dd.Level = _d.Level;
                if (dd.Level < 1) {
                    dd.Level = 1;
                } else if (dd.Level > GameConfig.levelMax) {
                    dd.Level = GameConfig.levelMax;
                }
                dd.Name = _d.Name;
                dd.Quality = _d.Quality;
                if (dd.Quality < 1) {
                    dd.Quality = 1;
                } else if (dd.Quality > 4) {
                    dd.Quality = 4;
                }
                dd.Star = _d.Star;
                if (dd.Star < 0) {
                    dd.Star = 0;
                } else if (dd.Star > GameConfig.minerStarMax) {
                    dd.Star = GameConfig.minerStarMax;
                }
                dd.Type = _d.Type;
                dd.Value = _d.Value;
                // Any non-zero old status maps to true.
                dd.Status = !(_d.Status == 0);
                old.Miners.Add(dd);
            }

            UnityEngine.Debug.Log("旧数据上传:" + old.ToString());
            yield return MigrageOldDataModel.Request(old, (Protocol.MigrateOldDataResp resp) =>
            {
                // The flag marking old data as done is set on any reply, success or failure, so
                // the upload is tried only once.
                GlobalPrefs.OldDateOver();
                if (resp.Br.Code == 0) {
                    UnityEngine.Debug.Log("旧版本上传成功");
                } else {
                    UnityEngine.Debug.LogError("旧版本上传失败");
                }
            });
        }

        yield return GlobalNet.RequestUserData();
        yield return GlobalNet.RequestLoginRewardList();
        yield return GlobalNet.RequestShareRewardInfo();

        // Only on a reconnect is the scene already loaded. Every event panel, the player, the
        // miners and the buffs are then rebuilt from the fresh data, and the room settle state is
        // reset.
        if (GlobalController.isLoad) {
            GlobalController.ReloadUI();

            GlobalController.eventsUI.RefreshCave(true);
            GlobalController.eventsUI.RefreshChests(true);
            GlobalController.eventsUI.RefreshCore(true);
            GlobalController.eventsUI.RefreshMiners(true);

            if (GlobalController.main.player != null) {
                GlobalController.main.player.renewMe();
                GlobalController.main.RemoveMiners();
                GlobalController.main.AddMiners();
            }

            // offlineReward is cleared before the panel's button is pressed. Any
            // rewardAdd(offlineReward) run by the panel's callback therefore gets null and
            // returns, and the server's new offline reply replaces it.
            if (isOffline) {
                isOffline = false;
                offlineReward = null;
                GlobalController.offlineUI.readBT.onClick.Invoke();
            }

            GlobalController.mainUI.RemoveBuffs();
            GlobalController.mainUI.AddBuffs();
            RoomManager.isSettle = RoomManager.SettleStatus.No;
            isSettle = false;
        }

        yield return OfflineRewardModel.Request((Protocol.OfflineRewardResp resp) =>
        {
            offlineRewardResp(resp);
            _callBack();
        });
    }

    /// <summary>
    /// Turns the offline reply into a RewardInfo for Update to show later. On failure, both the
    /// pending reward and isOffline are cleared, so play is not left paused.
    /// </summary>
    private static void offlineRewardResp(OfflineRewardResp resp)
    {
        if (resp.Br.Code == 0) {
            UnityEngine.Debug.Log("请求离线收益成功:" + resp.MagicCaveNum);
            RewardInfo reward = new RewardInfo
            {
                min = resp.Minute,
                caveCount = resp.MagicCaveNum,
                chestSell = resp.SoldChestCnt,
                minerSell = resp.SoldMinerCnt,
                diamond = resp.Diamond,
                gold = new ValuePower(resp.GoldValue, resp.GoldPower),
                chests = new List<Protocol.ChestData>()
            };
            foreach (Protocol.ChestData cd in resp.Chests) {
                reward.chests.Add(cd);
            }
            reward.miners = new List<Protocol.MinerData>();
            foreach (Protocol.MinerData mh in resp.Miners) {
                reward.miners.Add(mh);
            }
            offlineReward = reward;
        } else {
            UnityEngine.Debug.LogError("请求离线收益失败");
            offlineReward = null;
            isOffline = false;
        }
    }

    public static void RequestDailyReward()
    {
        game.StartCoroutine(GlobalNet.RequestLoginRewardList());
    }

    /// <summary>
    /// Registers the server push handlers. Every kick reason restarts the game: a re-logon also
    /// shows a tip, and deleted game data clears the stored account first.
    /// </summary>
    private static void InitNotifyEvent()
    {
        KickUserModel.Event((kick) =>
        {
            UnityEngine.Debug.Log("监听到kick消息");
            switch (kick.Reason) {
                case KickUserReason.Relogon:
                    RestartGame();
                    GlobalTips.addTip(GlobalCSV.Translate("RelogonTip"), GlobalCSV.Translate("OK"), null, true);
                    break;
                case KickUserReason.ServerMaintenance:
                    RestartGame();
                    break;
                case KickUserReason.DeleteGameData:
                    GlobalPrefs.ClearAccount();
                    RestartGame();
                    break;
                default:
                    RestartGame();
                    break;
            }
        });

        // A failed purchase push only hides the loading screen. A successful one notifies
        // GlobalPay and dispatches on the attached reply, passing it to the same handlers that
        // direct requests use.
        NotifyBuyResultModel.Event((notify) =>
        {
            if (notify.Br.Code != 0) {
                UnityEngine.Debug.LogError("收到支付推送，但是显示失败");
                if (GlobalLoading.isLoading()) {
                    GlobalLoading.LoadingHide();
                }
                return;
            }
            UnityEngine.Debug.Log("收到支付推送成功消息:" + notify.ToString());
            GlobalPay.GetPayBack();
            if (GlobalLoading.isLoading()) {
                GlobalLoading.LoadingHide();
            }
            switch (notify.AttachCase) {
                // A paid offline reward is parsed into offlineReward and shown straight away
                // through the panel's Build overload with false.
                case NotifyBuyResult.AttachOneofCase.OfflineRewardResp:
                    offlineRewardResp(notify.OfflineRewardResp);
                    GlobalController.offlineUI.Build(offlineReward, false);
                    break;
                case NotifyBuyResult.AttachOneofCase.UpgradeMinerStarResp:
                    // Collects the local miners whose ids the reply lists as consumed, as
                    // upgradeMinerStarResp expects.
                    List<MinerDataNew> minerList2 = new List<MinerDataNew>();
                    foreach (MinerDataNew m in GlobalData.miners) {
                        if (notify.UpgradeMinerStarResp.StuffIds.Contains(m.Id)) {
                            minerList2.Add(m);
                        }
                    }
                    upgradeMinerStarResp(minerList2, notify.UpgradeMinerStarResp);
                    break;
                case NotifyBuyResult.AttachOneofCase.BossReliveResp:
                    BossReborn();
                    GlobalController.rebornUI.gameObject.SetActive(false);
                    break;
                case NotifyBuyResult.AttachOneofCase.HireMinerResp:
                    // Maps each hired id to its unhired local miner. hireminerResp skips any id
                    // not found here.
                    Dictionary<int, MinerDataNew> _minerDic2 = new Dictionary<int, MinerDataNew>();
                    foreach (HiredMiner h in notify.HireMinerResp.HiredMiners) {
                        foreach (MinerDataNew m in GlobalData.minersNone) {
                            if (h.MinerId == m.Id) {
                                _minerDic2.Add(m.Id, m);
                                break;
                            }
                        }
                    }
                    hireminerResp(_minerDic2, notify.HireMinerResp, () =>
                    {
                        GlobalController.eventsUI.minerEvent.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                    });
                    GlobalController.minerInfoUI.closeBT.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                    break;
                case NotifyBuyResult.AttachOneofCase.OpenChestResp:
                    openChestResp(notify.OpenChestResp, (itemList) =>
                    {
                        // Only the first returned item is shown. The opened chest is found by id,
                        // removed, and passed to the open animation.
                        ItemDataNew showItem = null;
                        if (itemList.Count > 0) {
                            showItem = itemList[0];
                            ChestDataNew cd = null;
                            foreach (int _id in notify.OpenChestResp.OpenedChests) {
                                foreach (ChestDataNew cdd in GlobalData.chestsList) {
                                    if (cdd.Id == _id) {
                                        cd = cdd;
                                        break;
                                    }
                                }
                            }
                            GlobalData.RemoveChest(cd);
                            GlobalController.eventsUI.chestEvent.GetComponent<EventUI>().Refresh(false);
                            GlobalController.chestOpenUI.Build(cd, showItem, true, false);
                        }
                    });
                    GlobalController.chestInfoUI.closeBT.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                    break;
                case NotifyBuyResult.AttachOneofCase.BuyDiamondResult:
                    int _dia = notify.BuyDiamondResult.DiamondDelta;
                    // The diamond multiplier is overwritten with the server's value. The diamond
                    // grant and its fly-in animation are attached both to the tip's OK action and
                    // to its close callback.
                    GlobalData.user.BuffDiamond = notify.BuyDiamondResult.BuyDiamondMultiple;
                    GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyTip"), _dia), GlobalCSV.Translate("OK"), () =>
                    {
                        GlobalData.UserAddDiamond(_dia);
                        GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(_dia), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                    }, true).Close(() =>
                    {
                        GlobalData.UserAddDiamond(_dia);
                        GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(_dia), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                    });
                    break;
                case NotifyBuyResult.AttachOneofCase.BuyCoreResult:
                    int _coreCount2 = notify.BuyCoreResult.CoreCountDelta;
                    // Core count and buff item share are added when the push arrives; the tip only
                    // plays the AddCore animation.
                    GlobalData.user.BuffItem += notify.BuyCoreResult.BuyBuffItemDelta;
                    GlobalData.user.CoreCount += _coreCount2;
                    GlobalController.coreOpenUI.UpdateCoreText();
                    GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyCoreTip"), _coreCount2), GlobalCSV.Translate("OK"), () =>
                    {
                        AddCore(Vector3.zero);
                    }, true).Close(() =>
                    {
                        AddCore(Vector3.zero);
                    });
                    break;
                case NotifyBuyResult.AttachOneofCase.BuyGitBagResult:
                    int _coreCount = notify.BuyGitBagResult.CoreResult.CoreCountDelta;
                    GlobalData.user.BuffItem += notify.BuyGitBagResult.CoreResult.BuyBuffItemDelta;
                    GlobalData.user.CoreCount += _coreCount;
                    int _dia2 = notify.BuyGitBagResult.DiamondResult.DiamondDelta;
                    GlobalData.user.BuffDiamond = notify.BuyGitBagResult.DiamondResult.BuyDiamondMultiple;
                    GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyTip"), _dia2) + "\n" + string.Format(GlobalCSV.Translate("BuyCoreTip"), _coreCount), GlobalCSV.Translate("OK"), () =>
                    {
                        AddCore(Vector3.zero);
                        GlobalData.UserAddDiamond(_dia2);
                        GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(_dia2), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                    }, true).Close(() =>
                    {
                        AddCore(Vector3.zero);
                        GlobalData.UserAddDiamond(_dia2);
                        GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(_dia2), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                    });
                    // A gift bag also unlocks auto battle. The button is enabled only when no boss
                    // fight is under way.
                    GlobalData.user.Gift = true;
                    GlobalController.mainUI.UpdateAutoBattle(isBoss == BossStatusType.Not);
                    break;
                case NotifyBuyResult.AttachOneofCase.BuyDeathResult:
                    // A paid death miner is hired into the reply's team, and the cave is closed.
                    HiredDeathMiner(notify.BuyDeathResult.Death, notify.BuyDeathResult.TeamId);
                    EndCave(null);
                    GlobalController.caveEnterUI.Hide();
                    break;
                case NotifyBuyResult.AttachOneofCase.BuyBuffItemResult:
                    // The new buff value is set first, then reapplied to every core piece item so
                    // their values include it.
                    GlobalData.user.BuffItem = notify.BuyBuffItemResult.BuyBuffItem;
                    foreach (ItemDataNew _item in GlobalData.itemsDic[GlobalConfig.ItemType.CorePiece].Values) {
                        GlobalData.AddItemBuffValue(_item);
                    }
                    string s = GlobalCSV.Translate("Got") + "+" + notify.BuyBuffItemResult.BuyBuffItemDelta + "%" + GlobalCSV.Translate("ItemValue");
                    GlobalTips.addTip(s, GlobalCSV.Translate("OK"), null, true).Close(null);
                    break;
            }
        });
    }

    /// <summary>
    /// Starts the return check without blocking the caller. The coroutine waits until the game is
    /// playing and no loading screen is shown.
    /// </summary>
    public static void BackGameCheck()
    {
        game.StartCoroutine(BackGameCheckReq());
    }

    private static IEnumerator BackGameCheckReq()
    {
        while (!isPlaying) {
            yield return null;
        }
        while (GlobalLoading.isLoading()) {
            yield return null;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.Animate, "回到游戏检查");
        UnityEngine.Debug.Log("请求服务器时间");
        // The heartbeat with _isback set resyncs the clock and refreshes skill cooldowns in back
        // mode.
        yield return HeartbeatRequest(true);

        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            // The rating reward is claimed once: both the preference and RateAble are cleared on
            // success, so later checks skip the request.
            if (GlobalPrefs.RateIOS() && GlobalData.user.RateAble) {
                yield return RateRewardModel.Request((Protocol.RateRewardResp resp) =>
                {
                    if (resp.Br.Code == 0) {
                        UnityEngine.Debug.Log("评价奖励成功");
                        GlobalPrefs.RateIOS(false);
                        GlobalData.user.RateAble = false;
                        if (resp.Diamond > 0) {
                            int addDiamond = resp.Diamond;
                            GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyTip"), addDiamond), GlobalCSV.Translate("OK"), () =>
                            {
                                GlobalData.UserAddDiamond(addDiamond);
                                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(addDiamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                            }, true).Close(() =>
                            {
                                GlobalData.UserAddDiamond(addDiamond);
                                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(addDiamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                            });
                        }
                    } else {
                        UnityEngine.Debug.LogError("评价奖励失败");
                    }
                });
            }
        }

        GlobalLoading.LoadingHide();
    }

    /// <summary>
    /// Fetches the server timestamp to update timeOffset, then refreshes skill cooldown display.
    /// _isback is passed through to the cooldown update.
    /// </summary>
    private static IEnumerator HeartbeatRequest(bool _isback = false)
    {
        UnityEngine.Debug.Log("请求服务器时间(心跳)");
        yield return GlobalNet.RequestServerTimestamp((long _serverTime) =>
        {
            CheckTimeOffset(_serverTime);
            GlobalController.mainUI.UpdateSkillCD(_isback);
        });
    }

    public static bool IsLoading()
    {
        return loading != LoadType.Not;
    }

    // 跳转至什么关卡: 0 = 不跳转
    public static int FloorValue(int layer)
    {
        return 0;
    }

    /// <summary>
    /// Returns false without acting while a transition runs. Otherwise it ends any boss state, then
    /// either goes to the next layer, reloads the same layer after a 1500 timer with the win
    /// animation, or reloads at once. Buffs are ticked in every case, so a layer change can expire
    /// them.
    /// </summary>
    public static bool GotoNextLayer(bool next = true, bool showWin = true)
    {
        if (loading != LoadType.Not) {
            return false;
        }

        isBoss = BossStatusType.Not;
        if (next) {
            // Two tutorial steps, 15 and 17, are passed by going down a layer. Only one increment
            // happens per call, because 16 is not 17.
            if (GlobalData.user.Progress == 15) {
                GlobalData.user.Progress += 1;
            }
            if (GlobalData.user.Progress == 17) {
                GlobalData.user.Progress += 1;
            }
            GlobalController.main.checkMinersSkin();
            GlobalController.bagsUI.UpdateWithLayerAdd();
            loading = LoadType.Normal;
            GlobalController.main.Exchange(null, GlobalConfig.ExchangeLayerType.Next);
        } else if (showWin) {
            loading = LoadType.Win;
            GlobalAudio.BGMVolume(0);
            GlobalTimers.AddTimer(() =>
            {
                GlobalController.main.Exchange(null, GlobalConfig.ExchangeLayerType.Normal);
            }, 1500, -1, 1);
        } else {
            GlobalController.main.Exchange(null, GlobalConfig.ExchangeLayerType.Normal);
        }
        BuffUpdate();
        return true;
    }

    /// <summary>
    /// The boss is allowed only when every check passes: all diamond pieces collected, fast-time
    /// not chosen, no transition, a normal map room, and no tutorial except step 14.
    /// </summary>
    public static bool BattleAbleNow()
    {
        bool _boss = true;

        if (GlobalData.user.ChestOpened < GameConfig.pieceDiamondCount) {
            _boss = false;
        }

        if (skill == GlobalConfig.SkillType.FastTime) {
            _boss = false;
        }

        if (loading != LoadType.Not) {
            _boss = false;
        }

        if (isGuide) {
            if (GlobalData.user.Progress != 14) {
                _boss = false;
            }
        }

        if (RoomManager.randomRoom.Type != (int)GlobalConfig.MapType.Normal) {
            _boss = false;
        }

        return _boss;
    }

    /// <summary>
    /// Returns false without side effects when a battle is not allowed. Otherwise it starts the
    /// boss-entry coroutine and returns true at once.
    /// </summary>
    public static bool GotoBoss(bool gonow = false)
    {
        if (!BattleAbleNow()) {
            return false;
        }
        game.StartCoroutine(GotoBossRequest(gonow));
        return true;
    }

    /// <summary>
    /// Setting loading to Win first blocks other transitions at once. It waits for the room to
    /// settle, fetches the boss room, then waits for both the room and, unless gonow, a 1500 timer.
    /// The pieces counter is reset because collecting it is the entry cost.
    /// </summary>
    private static IEnumerator GotoBossRequest(bool gonow = false)
    {
        loading = LoadType.Win;

        isBoss = BossStatusType.Boss;
        bool waitTime = true;
        if (gonow) {
            waitTime = false;
        } else {
            GlobalTimers.AddTimer(() =>
            {
                waitTime = false;
            }, 1500, -1, 1);
        }

        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "进入BOSS房间");

        bool settle = false;
        RoomSettle(false, () => {
            settle = true;
        });

        while (!settle) {
            yield return null;
        }

        Protocol.RandomRoom room = null;
        yield return GlobalNet.RequestRoomData(GlobalConfig.MapType.Boss, (Protocol.RandomRoom _room) =>
        {
            room = _room;
        });

        // The loading screen is hidden before the wait, so the fixed delay plays on the normal
        // screen.
        GlobalLoading.LoadingHide();

        while (room == null || waitTime) {
            yield return null;
        }

        // Entering the boss passes every tutorial step up to 14 and ends the guide.
        if (GlobalData.user.Progress <= 14) {
            GlobalData.user.Progress = 15;
            isGuide = false;
        }

        GlobalData.user.ChestOpened = 0;
        GlobalController.mainUI.UpdatePiecesActive();

        GlobalAudio.BGMVolume(0);

        GlobalController.main.Exchange(room, GlobalConfig.ExchangeLayerType.Normal);
    }

    /// <summary>
    /// Starts a fresh countdown at the full base duration; Update ticks it while bossBattle is set.
    /// </summary>
    public static void ResetBoss(bool _showDuration = false)
    {
        bossBattle = true;
        bossDurationCurrent = GameConfig.battleDurationBase;
        GlobalController.main.resetBoss(_showDuration);
    }

    /// <summary>
    /// Ignored unless a fight is running. A win sends the elapsed time to the server, plus one
    /// extra base duration after a revive. The reply's diamond drops then play one per timer tick;
    /// on the last drop the boss point becomes a stair. A loss ends at once after a revive or with
    /// auto battle; otherwise it offers a revive costing 10 diamonds per total layer (layer 25
    /// costs 250).
    /// </summary>
    public static void BossOver(bool win)
    {
        if (!bossBattle) {
            return;
        }
        GlobalController.main.clearMinersFlag();
        GlobalAudio.BGMVolume(0);
        if (win) {
            float addDuration = GameConfig.battleDurationBase - bossDurationCurrent;
            if (isBoss == BossStatusType.BossVideo) {
                addDuration = addDuration + GameConfig.battleDurationBase;
            }
            bossBattle = false;
            GlobalController.main.stoneMiners(0, true, MinerInfo.StoneType.Force);
            loading = LoadType.Win;
            if (GlobalPrefs.Effect()) {
                RoomManager.bossPoint.DOPunch(1);
            }
            GlobalController.mainUI.battleHP.SetActive(false);
            GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "BOSS结算");
            game.StartCoroutine(BossVerifyModel.Request(addDuration, (Protocol.BossVerifyResp resp) =>
            {
                GlobalLoading.LoadingHide();
                if (resp.Br.Code == 0) {
                    UnityEngine.Debug.Log("打boss结算成功");
                    GlobalAudio.playSound(GlobalAudio.SoundType.SoundType_Victory);
                    GlobalController.bannerUI.BuildText(GlobalCSV.Translate("Victory"));
                    bool addCore = false;
                    if (resp.CoreNum > GlobalData.user.CoreCount) {
                        GlobalData.user.CoreCount = resp.CoreNum;
                        addCore = true;
                    }
                    GlobalData.UpdateLayer(resp.Layer);
                    GlobalController.eventsUI.UpdateGiftAndCore(false);
                    // diamondPointList is the boss point's own chestList, so adding the boss point
                    // also adds it to that list. The clearing loop below therefore visits the boss
                    // point too.
                    List<PointInfo> diamondPointList = RoomManager.bossPoint.chestList;
                    diamondPointList.Add(RoomManager.bossPoint);
                    List<Protocol.BossVerifyDiamondItem> diamondList = new List<BossVerifyDiamondItem>(resp.DiamondAddList);
                    int diamondIndex = 0;
                    // loading returns to Not only inside the timer, after the last entry. Example:
                    // with 4 entries the banner hides after the 2nd and the stair appears after
                    // the 4th.
                    if (diamondList.Count > 0) {
                        GlobalTimers.AddTimer(() =>
                        {
                            //Attack
                            DestoryMineDiamond(diamondPointList[UnityEngine.Random.Range(0, diamondPointList.Count)], diamondList[diamondIndex].Diamond, 1, diamondList[diamondIndex].IsCriticalStrike, false);
                            diamondIndex++;
                            if (diamondIndex == diamondList.Count) {
                                // Attack Over
                                loading = LoadType.Not;
                                GameObject boss = null;
                                if (GlobalPrefs.Effect()) {
                                    // The victory effect prefab is chosen by the style of the
                                    // previous layer (offset -1).
                                    boss = UnityEngine.Object.Instantiate(GlobalResources.resourceForKey("Prefabs/pBoss" + (int)styleWithLayer(-1))) as GameObject;
                                    boss.transform.position = RoomManager.bossPoint.position3D(new Vector2(0, 2));
                                    boss.GetComponent<ParticleSystemRenderer>().sortingOrder = RoomManager.bossPoint.layer() + 1;
                                }
                                if (addCore) {
                                    AddCore(GlobalController.mainCamera.uiPosition(RoomManager.bossPoint.position3D()));
                                }
                                RoomManager.bossPoint.Clear(false);
                                foreach (PointInfo p in RoomManager.bossPoint.chestList) {
                                    p.Clear(false);
                                }
                                // The boss point becomes the stair and is made targetable again,
                                // so miners walk to it and GoInToStair can start the next layer.
                                RoomManager.bossPoint.type = GlobalConfig.PointType.Stair;
                                RoomManager.bossPoint.BuildGameObject(RoomManager.gameObject, true);
                                RoomManager.bossPoint.isAimed = false;
                                addPointInfoActive(RoomManager.bossPoint);
                            } else if (diamondIndex == diamondList.Count / 2) {
                                GlobalController.bannerUI.BuildShow(false, null, null);
                            }
                        }, 100f, 0, diamondList.Count);
                    }
                } else {
                    UnityEngine.Debug.LogError("打boss结算失败");
                    BossDefeat();
                }
            }));
        } else {
            if (isBoss == BossStatusType.BossVideo || autoBattle) {
                GlobalController.main.stoneMiners(1, false, MinerInfo.StoneType.Force);
                BossDefeat();
            } else {
                // loading is Normal while the revive panel is open, which pauses the boss clock
                // and blocks other transitions.
                loading = LoadType.Normal;
                bossBattle = false;
                GlobalController.main.stoneMiners(1, false, MinerInfo.StoneType.Force);
                int _diamond = 10 * GlobalData.user.LayerAll();
                GlobalController.rebornUI.Build(_diamond, (success) =>
                {
                    if (success) {
                        BossReborn();
                    } else {
                        BossDefeat();
                    }
                });
            }
        }
    }

    /// <summary>
    /// Restarts the fight with the banner timer shown and the stone effect cleared. Marking the
    /// fight as BossVideo means a second loss ends without another offer, and a win credits the
    /// extra base duration.
    /// </summary>
    private static void BossReborn()
    {
        loading = LoadType.Not;
        ResetBoss(true);
        GlobalController.main.stoneMiners(0, true, MinerInfo.StoneType.Force);
        isBoss = BossStatusType.BossVideo;
        GlobalAudio.BGMVolume(1);
        GlobalAudio.playBGM(true, 1, true);
    }

    /// <summary>
    /// Ends the fight as a loss: auto battle is turned off, the banner hides after a 700 timer, and
    /// after a 1400 timer the same layer reloads without the win animation.
    /// </summary>
    private static void BossDefeat()
    {
        loading = LoadType.Normal;
        autoBattle = false;
        bossBattle = false;
        GlobalAudio.playSound(GlobalAudio.SoundType.SoundType_Defeat);
        GlobalTimers.AddTimer(() =>
        {
            GlobalController.bannerUI.BuildShow(false, null, null);
        }, 700, -1, 1);
        GlobalTimers.AddTimer(() =>
        {
            GlobalController.main.stoneMiners(0, false, MinerInfo.StoneType.Force);
            // loading is set to Not just for the call, because GotoNextLayer refuses to run during
            // a transition. It is then set back to Normal while the reload runs.
            loading = LoadType.Not;
            GotoNextLayer(false, false);
            loading = LoadType.Normal;
            GlobalController.mainUI.battleHP.SetActive(false);
        }, 1400, -1, 1);
    }

    /// <summary>
    /// Moves on only when GlobalController.main reports its miners hidden.
    /// </summary>
    public static void GoInToStair()
    {
        if (GlobalController.main.isHideMiners()) {
            GotoNextLayer();
        }
    }

    /// <summary>
    /// Returns false if any rule fails: not playing, in a transition, a tutorial step other than 5,
    /// fast-time in a boss room, or a pickup, video or cave running.
    /// </summary>
    public static bool isDoSkillAble(GlobalConfig.SkillType _skill)
    {
        if (!isPlaying) {
            return false;
        }
        if (loading != LoadType.Not) {
            return false;
        }
        if (isGuide) {
            if (GlobalData.user.Progress != 5) {
                return false;
            }
        }
        if (RoomManager.randomRoom.Type == (int)GlobalConfig.MapType.Boss) {
            if (_skill == GlobalConfig.SkillType.FastTime) {
                return false;
            }
        }
        if (isPick || isVideo || isCave) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs only when FastTime is the chosen skill with a RewardInfo payload. Battle is disabled
    /// and loading set to Normal at once. The payout timers start only in the load screen's
    /// callback, so Update does not pay out during the fade.
    /// </summary>
    public static void GotoFastTime()
    {
        if (skill != GlobalConfig.SkillType.FastTime) {
            return;
        }
        skillReward = (RewardInfo)skillData;
        GlobalController.mainUI.battleBT.SetActive(false);
        GlobalController.mainUI.UpdateAutoBattle(false);
        loading = LoadType.Normal;
        GlobalController.loadUI.Loading(true, 1f, () =>
        {
            skillRewardLast = new RewardInfo();
            isSkill = true;
            skillDurationCurrent = 0;
            skillDuration = GameConfig.skillTimeDuration;
            // Simulated minutes = skill config value × horn core multiplier, truncated.
            skillDurationValue = (int)(GameConfig.skillConfigDic[GlobalConfig.SkillType.FastTime].value * valueWithCoreType(GlobalConfig.CoreType.CoreHorn));
        });
        GlobalController.bannerUI.BuildShow(true, () => { }, "时间加速");
        GlobalAudio.playSound(GlobalAudio.SoundType.SoundType_FastTime);
    }

    /// <summary>
    /// Level factor p1*p2 is about L*(L-1): level 0 and level 1 both give 1, level 5 gives 20.
    /// Quality and star factor is q+1+q*(star+addStar); quality 2 and star 3 give 9. With addBuff,
    /// the miner type's attackK and the equipped weapon's Giant/Troll core values apply. Without
    /// it, the attack table and the Giant, Troll and Robot base values apply. Both results are
    /// divided by 10000.
    /// </summary>
    public static ValuePower minerAttackWithMinerData(MinerDataNew data, bool addBuff = false, int addStar = 0)
    {
        GlobalConfig.MinerType modelType = data.Type != GlobalConfig.MinerType.None ? data.Type : (GlobalConfig.MinerType)GlobalData.user.Weapon;
        ValuePower p1 = new ValuePower(data.Level == 0 ? 1 : data.Level);
        ValuePower p2 = new ValuePower(data.Level > 1 ? data.Level - 1 : 1);
        if (addBuff) {
            float p3 = ((int)data.Quality + 1 + (int)data.Quality * (data.Star + addStar)) * GameConfig.minerConfigDic[modelType].attackK;
            if (modelType == GlobalConfig.MinerType.Troll) {
                // Troll miners get an extra bonus of star value times their value fraction.
                p3 *= 1f + minerValueStarWithMinerData(data) * valueFWithMinerData(data);
            }

            float p4 = 1f;
            // Weapons 5 and 3 use the full value of their own core and only the base value of the
            // other core. Any other weapon uses both base values.
            if (GlobalData.user.Weapon == 5) {
                p4 *= valueWithCoreType(GlobalConfig.CoreType.CoreTroll);
                p4 *= valueWithCoreType(GlobalConfig.CoreType.CoreGiant, false);
            } else if (GlobalData.user.Weapon == 3) {
                p4 *= valueWithCoreType(GlobalConfig.CoreType.CoreGiant);
                p4 *= valueWithCoreType(GlobalConfig.CoreType.CoreTroll, false);
            } else {
                p4 *= valueWithCoreType(GlobalConfig.CoreType.CoreGiant, false);
                p4 *= valueWithCoreType(GlobalConfig.CoreType.CoreTroll, false);
            }
            return p1 * p2 * GlobalData.user.BuffAttackAll() * ((p3 * p4) / 10000f);
        }
        float p5 = ((int)data.Quality + 1 + (int)data.Quality * (data.Star + addStar)) * GameConfig.minerAttackListDic[modelType];
        p5 *= valueWithCoreType(GlobalConfig.CoreType.CoreGiant, false);
        p5 *= valueWithCoreType(GlobalConfig.CoreType.CoreTroll, false);
        p5 *= valueWithCoreType(GlobalConfig.CoreType.CoreRobot, false);
        return p1 * p2 * GlobalData.user.BuffAttackAll() * (p5 / 10000f);
    }

    /// <summary>
    /// Returns a multiplier of 1 + percent/100 × the quality scale of the player's core of that
    /// type. Equipped cores use value, or valueSub when _isMainValue is false; unequipped cores use
    /// valueBase. Example: value 20 with quality scale 1.5 gives 1.3.
    /// </summary>
    public static float valueWithCoreType(GlobalConfig.CoreType coreT, bool _isEquip = true, bool _isMainValue = true)
    {
        if (_isEquip) {
            if (_isMainValue) {
                return 1f + GameConfig.coreConfigDic[coreT].value / 100f * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)GlobalData.coreDic[coreT].Quality];
            } else {
                return 1f + GameConfig.coreConfigDic[coreT].valueSub / 100f * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)GlobalData.coreDic[coreT].Quality];
            }
        } else {
            return 1f + GameConfig.coreConfigDic[coreT].valueBase / 100f * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)GlobalData.coreDic[coreT].Quality];
        }
    }

    /// <summary>
    /// Leader miners (Type None) use the equipped weapon's model. Robot miners get the star bonus,
    /// the Death core applies fully only with weapon 4, and the Craze buff multiplies the result.
    /// </summary>
    public static float minerWalkSpeedWithMinerData(MinerDataNew data)
    {
        GlobalConfig.MinerType modelType = data.Type;
        if (modelType == GlobalConfig.MinerType.None) {
            modelType = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        float ms = GameConfig.minerConfigDic[modelType].walkSpeed;
        if (modelType == GlobalConfig.MinerType.Robot) {
            ms *= 1f + minerValueStarWithMinerData(data) * valueFWithMinerData(data);
        }
        if (GlobalData.user.Weapon == 4) {
            ms *= valueWithCoreType(GlobalConfig.CoreType.CoreDeath);
        } else {
            ms *= valueWithCoreType(GlobalConfig.CoreType.CoreDeath, false);
        }
        return ms * valueWithBuff(GlobalConfig.BuffType.Craze);
    }

    /// <summary>
    /// Death miners get the star bonus. Weapon 2 uses the Robot core's full value; weapon 3 uses
    /// the Robot base value plus the Giant core's secondary value. Craze buffs multiply the result.
    /// </summary>
    public static float minerAttackSpeedWithMinerData(MinerDataNew data)
    {
        GlobalConfig.MinerType modelType = data.Type;
        if (modelType == GlobalConfig.MinerType.None) {
            modelType = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        float ms = GameConfig.minerConfigDic[modelType].attackSpeed;
        if (modelType == GlobalConfig.MinerType.Death) {
            ms *= 1f + minerValueStarWithMinerData(data) * valueFWithMinerData(data);
        }
        if (GlobalData.user.Weapon == 2) {
            ms *= valueWithCoreType(GlobalConfig.CoreType.CoreRobot);
        } else if (GlobalData.user.Weapon == 3) {
            ms *= valueWithCoreType(GlobalConfig.CoreType.CoreRobot, false);
            ms *= valueWithCoreType(GlobalConfig.CoreType.CoreGiant, true, false);
        } else {
            ms *= valueWithCoreType(GlobalConfig.CoreType.CoreRobot, false);
        }
        return ms * valueWithBuff(GlobalConfig.BuffType.Craze);
    }

    public static float minerAttackRangeWithMinerData(MinerDataNew data)
    {
        GlobalConfig.MinerType modelType = data.Type;
        if (modelType == GlobalConfig.MinerType.None) {
            modelType = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        float ar = GameConfig.minerConfigDic[modelType].attackRange;
        return ar;
    }

    /// <summary>
    /// A star of -1 means the miner's own star. The star is clamped to 0..minerStarMax and indexes
    /// starValue, a percentage returned as a fraction (150 becomes 1.5).
    /// </summary>
    public static float minerValueStarWithMinerData(MinerDataNew data, int star = -1)
    {
        GlobalConfig.MinerType modelType = data.Type;
        if (modelType == GlobalConfig.MinerType.None) {
            modelType = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        if (star == -1) {
            star = data.Star;
        }
        if (star < 0)
            star = 0;
        if (star > GameConfig.minerStarMax)
            star = GameConfig.minerStarMax;
        float ar = GameConfig.minerConfigDic[modelType].starValue[star] / 100f;
        return ar;
    }

    /// <summary>
    /// Scale of the model by miner type, with 0.15 for any type not listed.
    /// </summary>
    public static float minerScaleWithMinerData(MinerDataNew data)
    {
        GlobalConfig.MinerType modelType = data.Type;
        if (modelType == GlobalConfig.MinerType.None) {
            modelType = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        switch (modelType) {
            case GlobalConfig.MinerType.Gold:
                return 0.38f;
            case GlobalConfig.MinerType.Robot:
                return 0.22f;
            case GlobalConfig.MinerType.Giant:
                return 0.2f;
            case GlobalConfig.MinerType.Death:
                return 0.22f;
            case GlobalConfig.MinerType.Troll:
                return 0.18f;
        }
        return 0.15f;
    }

    /// <summary>
    /// The Diary core's bonus above 1 adds extra quality rolls. Value is drawn from minValue+1 to
    /// maxValue inclusive, the same bounds as MinerValueMin and MinerValueMax. With chance hasDeath
    /// the type is Death; otherwise it is a random type already unlocked by total layer, or Gold if
    /// none is. Level equals the total layer.
    /// </summary>
    public static MinerDataNew randomMinerData(GlobalConfig.QualityType quality = GlobalConfig.QualityType.None, float hasDeath = 0)
    {
        float buffK = valueWithCoreType(GlobalConfig.CoreType.CoreDiary) - 1;
        UnityEngine.Debug.Log("发现矿工概率:" + buffK);

        GlobalConfig.QualityType q = quality == GlobalConfig.QualityType.None ? randomQuality(buffK) : quality;
        Vector2 v = GameConfig.minerValueWithQualityDic[q];
        // Random.Range with int arguments excludes the upper bound, so +1 on both ends gives
        // x+1..y.
        int val = UnityEngine.Random.Range((int)(v.x + 1), (int)(v.y + 1));
        GlobalConfig.MinerType t = GlobalConfig.MinerType.Gold;

        if (GlobalMath.isRandomDone(hasDeath)) {
            t = GlobalConfig.MinerType.Death;
        } else {
            List<GlobalConfig.MinerType> _list = new List<GlobalConfig.MinerType>();
            foreach (GlobalConfig.MinerType _t in GameConfig.minerActiveLayerWithTypeDic.Keys) {
                if (GameConfig.minerActiveLayerWithTypeDic[_t] <= GlobalData.user.LayerAll() && GameConfig.minerActiveLayerWithTypeDic[_t] != 0) {
                    _list.Add(_t);
                }
            }
            if (_list.Count > 0) {
                t = _list[UnityEngine.Random.Range(0, _list.Count)];
            }
        }

        return new MinerDataNew
        {
            Quality = q,
            Name = GlobalCSV.RandomNameKey(),
            Level = GlobalData.user.LayerAll(),
            Type = t,
            Value = val
        };
    }

    /// <summary>
    /// A team id of -1 means the miner is hired without joining a team. The hire panel's callback
    /// gets _callBack, which lets cave code continue after the panel.
    /// </summary>
    public static void HiredDeathMiner(Protocol.MinerData _death, int _teamID, Action _callBack = null)
    {
        MinerDataNew _miner = GlobalData.AddMinerData(_death, true);
        GlobalData.HireMinerData(_miner);
        if (_teamID != -1) {
            TeamAddMiner(_miner, _teamID);
        }
        GlobalController.bagsUI.InsertMiner(_miner);
        GlobalController.minerHireUI.Build(_miner, _callBack);
    }

    public static int MinerValueMax(GlobalConfig.QualityType q)
    {
        return (int)GameConfig.minerValueWithQualityDic[q].y;
    }

    public static int MinerValueMin(GlobalConfig.QualityType q)
    {
        return (int)GameConfig.minerValueWithQualityDic[q].x + 1;
    }

    public static bool IsMinerValueMax(MinerDataNew data) {
        return data.Value == MinerValueMax(data.Quality);
    }

    /// <summary>
    /// Cost is 5^(quality-1) × (1+star): quality 3, star 2 gives 25 × 3 = 75. The local checks only
    /// gate the request; the diamonds actually taken come from resp.Cost, which is applied even
    /// when the reply's code fails. Success means the value went up.
    /// </summary>
    public static void RerollMinerValue(MinerDataNew data, Action<bool> _callBack)
    {
        int diamond = (int)Mathf.Pow(5, (int)data.Quality - 1) * (1 + data.Star);
        if (GlobalData.user.Diamond < diamond) {
            _callBack(false);
            return;
        }
        if (!GlobalData.miners.Contains(data)) {
            _callBack(false);
            return;
        }
        if (IsMinerValueMax(data)) {
            _callBack(false);
            return;
        }

        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "矿工洗练");
        game.StartCoroutine(RerollMinerValueModel.Request(data.Id, (Protocol.RerollMinerValueResp resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("洗练成功");
                bool success = resp.MinerData.Value > data.Value;
                data.Value = resp.MinerData.Value;
                if (success) {
                    GlobalController.bagsUI.UpdateMiner(data);
                }
                _callBack(success);
            } else {
                UnityEngine.Debug.LogError("洗练失败");
                _callBack(false);
            }
            if (resp.Cost != 0) {
                GlobalData.UserAddDiamond(-resp.Cost);
                GlobalController.goldUI.UpdateDiamond();
            }
        }));
    }

    /// <summary>
    /// After the server accepts, the stored name is the new text with an "@" prefix.
    /// </summary>
    public static void minerNameChange(MinerDataNew data, string nn) {
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "矿工改名");
        game.StartCoroutine(RenameMinerModel.Request(data.Id, nn, (Protocol.RenameMinerResp resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("矿工改名成功：" + nn);
                data.Name = "@" + nn;
                GlobalController.bagsUI.UpdateMiner(data);
            } else {
                UnityEngine.Debug.Log("矿工改名失败");
            }
        }));
    }

    /// <summary>
    /// Rolls weighted qualities randomToInt(k)+1 times and keeps the best. A larger k only adds
    /// rolls, so it can raise the result but never lower it. Indices run 0-based internally and +1
    /// is added back.
    /// </summary>
    public static GlobalConfig.QualityType randomQuality(float k = 0)
    {
        int randomCount = GlobalMath.randomToInt(k) + 1;
        int x = 0;
        for (int i = 0; i < randomCount; i++) {
            int randomIndex = (int)GlobalMath.randomWeight(GlobalConfig.randomQualityNoNoneList).quality - 1;
            if (randomIndex > x) {
                x = randomIndex;
            }
        }
        return (GlobalConfig.QualityType)(x + 1);
    }

    /// <summary>
    /// Low layers get a multiplier: layer 2 gives 1 + 6 × 0.5 = 4, and layer 8 or above gives 1. HP
    /// = layer² × next layer's mine HP × 0.5 × that multiplier.
    /// </summary>
    public static ValuePower bossHPWithLayer(int layer, int diff = -1)
    {
        float addK = layer < 8 ? 1f + ((8 - layer) * 0.5f) : 1;
        return new ValuePower(layer) * new ValuePower(layer) * mineHPWithLayer(layer + 1, diff) * (0.5f * addK);
    }
    /// <summary>
    /// A diff of -1 means the player's difficulty. The effective layer is layer × (3+diff), and HP
    /// is 4·L·(L-1); layer 2 at difficulty 0 gives L=6 and 120.
    /// </summary>
    public static ValuePower mineHPWithLayer(int layer, int diff = -1)
    {
        if (diff == -1) {
            diff = GlobalData.user.Difficulty;
        }
        layer = layer * (3 + diff);
        return (new ValuePower(4) * new ValuePower(layer) * new ValuePower(layer - 1));
    }

    /// <summary>
    /// Same shape as bossHPWithLayer, but fixed at difficulty 0 and without the low-layer
    /// multiplier.
    /// </summary>
    public static ValuePower bossHpOld(int layer)
    {
        return new ValuePower(layer) * new ValuePower(layer) * mineHPWithLayer(layer + 1, 0) * 0.5f ;
    }
    /// <summary>
    /// Gold per mine is layer × (layer-1), with layer 1 giving 1; layer 5 gives 20.
    /// </summary>
    public static ValuePower mineCoinWithLayer(int layer)
    {
        ValuePower x = layer != 1 ? new ValuePower(layer - 1) : new ValuePower(1);
        ValuePower mineCoin = new ValuePower(layer) * x;
        return mineCoin;
    }

    /// <summary>
    /// Gold cost to raise a miner by count levels. Each level at or above the leader's level costs
    /// (gap+2)² times more, so an equal level costs 4×. Up to 100 levels are summed one by one;
    /// beyond that, count × the cost of the last level is used. The total is scaled by quality ×
    /// 2^star.
    /// </summary>
    public static ValuePower cardCoinWithData(MinerDataNew d, int count = 1)
    {
        ValuePower v = new ValuePower(0, 0);
        if (count <= 100) {
            for (int i = 0; i < count; i++) {
                long diff = 1;
                if (d.Level + i >= GlobalData.me.Level) {
                    diff = (long)Mathf.Pow(d.Level + i - GlobalData.me.Level + 2, 2);
                }
                v += (new ValuePower(diff) * cardCoinWithLevel(d.Level + i));
            }
        } else {
            long diff = 1;
            if (d.Level + count - 1 >= GlobalData.me.Level) {
                diff = (long)Mathf.Pow(d.Level + count - 1 - GlobalData.me.Level + 2, 2);
            }
            v = count * new ValuePower(diff) * cardCoinWithLevel(d.Level + count - 1);
        }
        return (int)d.Quality * (int)Mathf.Pow(2, d.Star) * v;
    }
    public static ValuePower cardCoinWithLevel(int l)
    {
        // The multiplier is 10^(digits-2 + l/10^digits) for levels with two or more digits, and 1
        // below that. Level 5 gives 25; level 50 gives 2500 × 10^0.5 ≈ 7906; level 123 gives 15129
        // × 10^1.123 ≈ 200770.
        double x = Math.Pow(10, Math.Max(0, l.ToString().Length - 2) + (l.ToString().Length < 2 ? 0 : (l / Math.Pow(10, l.ToString().Length))));
        return new ValuePower(l) * new ValuePower(l) * x;
    }
    /// <summary>
    /// Diamond cost of raising the leader by count levels is the sum of the levels l through
    /// l+count-1. Example: l=10, count 3 gives 10+11+12 = 33.
    /// </summary>
    public static int cardDiamondWithLevel(int l, int count = 1)
    {
        if (count == 1)
            return l;
        int r = 0;
        for (int i = 0; i < count; i++) {
            r += (l + i);
        }
        return r;
    }
    /// <summary>
    /// Rolls a miner of the given quality, with deathAble as the Death chance, and hires it for
    /// free.
    /// </summary>
    public static void randomMinerNow(GlobalConfig.QualityType quality, float deathAble = 0.5f, Action callback = null)
    {
        MinerDataNew miner = randomMinerData(quality, deathAble);
        hireMiner(miner, 0, callback);
    }

    /// <summary>
    /// ItemType All picks a random type unlocked at the player's total layer. The item is shown
    /// through the chest open panel.
    /// </summary>
    public static void randomItemNow(GlobalConfig.QualityType quality, GlobalConfig.ItemType type = GlobalConfig.ItemType.All)
    {
        ItemDataNew item;
        if (type == GlobalConfig.ItemType.All) {
            var types = activeItemListWithLayer(GlobalData.user.LayerAll());
            item = new ItemDataNew(types[UnityEngine.Random.Range(0, types.Count)], 1, quality);
        } else {
            item = new ItemDataNew(type, 1, quality);
        }
        GlobalController.chestOpenUI.Build(item);
    }

    /// <summary>
    /// Zero or unaffordable amounts are ignored. Diamonds are taken only after the server accepts.
    /// The server decides the gold amount, which is granted from the tip's OK action and its close
    /// callback.
    /// </summary>
    public static void buyGold(long _diamond)
    {
        if (_diamond <= 0) {
            return;
        }
        if (GlobalData.user.Diamond < _diamond) {
            return;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "购买金子");
        game.StartCoroutine(GoldExchangeModel.Request(_diamond, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("购买金子成功");
                GlobalData.UserAddDiamond(-_diamond);
                GlobalController.goldUI.UpdateDiamond();
                ValuePower gold = new ValuePower(resp.GoldValue, resp.GoldPower);
                GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyGoldTip"), gold.ValuePowerToString()), GlobalCSV.Translate("OK"), () =>
                {
                    GlobalData.UserAddCoin(gold);
                    GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Gold, Vector3.zero, gold, GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                }, true).Close(() =>
                {
                    GlobalData.UserAddCoin(gold);
                    GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Gold, Vector3.zero, gold, GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                });
            } else {
                UnityEngine.Debug.LogError("购买金子失败");
            }
        }));
    }

    /// <summary>
    /// Ignores new pickups while an animation holds isPick.
    /// </summary>
    public static void pickMiner(MinerDataNew data, PointInfo _point, GameObject _g)
    {
        if (isPick) {
            return;
        }
        game.StartCoroutine(pickMinerRequest(data, _point, _g));
    }

    /// <summary>
    /// Sends an explore request for the point and waits for the reply. On success the miner is
    /// added to GlobalData. Outside Mine rooms it is also removed from the point. The icon rises 50
    /// units over 0.3 s and is destroyed. isPick is set only when the particle effect is on, so
    /// with effects off further pickups are not blocked.
    /// </summary>
    private static IEnumerator pickMinerRequest(MinerDataNew data, PointInfo _point, GameObject _g)
    {
        Protocol.ExploreMapResp resp = null;

        yield return ExploreMapModel.Request(_point.x, _point.y, (Protocol.ExploreMapResp r) =>
        {
            if (r.Br.Code == 0) {
                UnityEngine.Debug.Log("成功拾取矿工ID:" + r.MinerData.Id);
            } else {
                UnityEngine.Debug.LogError("拾取矿工失败");
            }
            resp = r;
        });
        while (resp == null) {
            yield return null;
        }

        if (resp.Br.Code == 0) {
            GlobalData.AddMinerData(resp.MinerData, true);

            if (RoomManager.type != RoomManager.RoomType.Mine) {
                _point.RemoveMinerData(data);
            }

            if (_g != null) {
                float _duration = 0.3f;
                GameObject particle = null;
                Tweener t = DOTween.To(() => _g.transform.localPosition, (value) =>
                {
                    _g.transform.localPosition = value;
                }, _g.transform.localPosition + new Vector3(0, 50, 0), _duration);
                t.SetEase(Ease.InOutQuart);
                t.onComplete = () =>
                {
                    UnityEngine.Object.Destroy(_g);
                    if (particle != null) {
                        UnityEngine.Object.Destroy(particle);
                    }
                    isPick = false;
                };
                if (GlobalPrefs.Effect()) {
                    particle = UnityEngine.Object.Instantiate(GlobalResources.resourceForKey("Prefabs/pStar")) as GameObject;
                    particle.transform.position = _point.position3D(new Vector2(0, 2));
                    particle.GetComponent<ParticleSystemRenderer>().sortingOrder = _point.layer() + 1;
                    isPick = true;
                }
            }

            // The picked miner is read as the first unhired miner, the slot the newly added miner
            // is taken to occupy.
            MinerDataNew _miner = GlobalData.minersNone[0];
            // The tutorial's trapped miner: its dialogs (SaveMiner) follow.
            if (GlobalData.user.Progress == 8) {
                talkMiner = _miner;
                GlobalData.UserAddProgress();
            }
            GlobalController.bagsUI.InsertMiner(_miner);
            GlobalController.mainUI.ShowRedDot();
            GlobalController.eventsUI.RefreshMiners();

            GlobalTips.addTip(GlobalCSV.Translate("FindMiner") + "\n" + GlobalCSV.Translate(_miner.Quality.ToString()) + GlobalCSV.Translate(_miner.Type.ToString()), GlobalCSV.Translate("Control"), () =>
            {
                GlobalController.bagsUI.Build(BagsUI.PageType.Miner);
            }, true);
        }
    }

    /// <summary>
    /// Wraps one miner in a one-entry dictionary so single and batch hires share the same path.
    /// </summary>
    public static void hireMiner(MinerDataNew data, int diamondCount = 0, Action returnBack = null)
    {
        if (data == null) {
            return;
        }
        Dictionary<int, MinerDataNew> _minerDic = new Dictionary<int, MinerDataNew>();
        _minerDic.Add(data.Id, data);
        hireMiners(_minerDic, diamondCount, returnBack);
    }

    /// <summary>
    /// Returns silently when diamonds are short. The hire panel opens before the request, and
    /// hireminerResp fills it with the result.
    /// </summary>
    public static void hireMiners(Dictionary<int, MinerDataNew> _minerDic, int diamondCount = 0, Action returnBack = null)
    {
        if (GlobalData.user.Diamond < diamondCount) {
            return;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "雇佣矿工");
        GlobalController.minerHireUI.Build();
        List<int> _ids = new List<int>();
        foreach (int _id in _minerDic.Keys) {
            _ids.Add(_id);
        }
        game.StartCoroutine(HireMinerModel.Request(_ids, (Protocol.HireMinerResp resp) =>
        {
            GlobalLoading.LoadingHide();
            hireminerResp(_minerDic, resp, returnBack);
        }));
    }

    /// <summary>
    /// Works from resp.HiredMiners whatever the reply code, ignoring ids it did not ask for. A team
    /// id of -1 means no team. The panel closes with no hires, shows one miner, or shows a list.
    /// The server's DiamondCost is deducted.
    /// </summary>
    static void hireminerResp(Dictionary<int, MinerDataNew> _minerDic, Protocol.HireMinerResp resp, Action returnBack)
    {
        if (resp.Br.Code == 0) {
            UnityEngine.Debug.Log("雇佣矿工成功");
        } else {
            UnityEngine.Debug.LogError("雇佣矿工失败");
        }

        List<MinerDataNew> fireMiners = new List<MinerDataNew>();
        foreach (HiredMiner h in resp.HiredMiners) {
            if (!_minerDic.ContainsKey(h.MinerId)) {
                continue;
            }
            GlobalData.HireMinerData(_minerDic[h.MinerId]);
            if (h.TeamId != -1) {
                TeamAddMiner(_minerDic[h.MinerId], h.TeamId);
            }
            fireMiners.Add(_minerDic[h.MinerId]);
        }
        if (fireMiners.Count == 0) {
            GlobalController.minerHireUI.gameObject.SetActive(false);
        } else if (fireMiners.Count == 1) {
            GlobalController.bagsUI.InsertMiner(fireMiners[0]);
            GlobalController.minerHireUI.Build(fireMiners[0], returnBack);
            GlobalController.eventsUI.RefreshMiners(false);
        } else {
            foreach (MinerDataNew m in fireMiners) {
                GlobalController.bagsUI.InsertMiner(m);
            }
            GlobalController.minerHireUI.Build(fireMiners, returnBack);
            GlobalController.eventsUI.RefreshMiners(false);
        }

        long _danCost = resp.DiamondCost;
        if (_danCost != 0) {
            GlobalData.UserAddDiamond(-_danCost);
            GlobalController.goldUI.UpdateDiamond();
        }
    }

    /// <summary>
    /// Only miners still owned, hired or not, can be sold.
    /// </summary>
    public static void sellMiner(MinerDataNew data, Vector3 _posDiamond)
    {
        if (!GlobalData.miners.Contains(data) && !GlobalData.minersNone.Contains(data)) {
            return;
        }
        if (data == null) {
            return;
        }
        List<MinerDataNew> dataList = new List<MinerDataNew>();
        dataList.Add(data);
        sellMiners(dataList, _posDiamond);
    }

    /// <summary>
    /// Sells at once on the client: each miner leaves GlobalData and, if hired (Status true), its
    /// teams and bag slot. Price per miner is 5^(q-1) × 2^star; quality 2, star 1 gives 10. The
    /// diamonds are granted before the request, and the reply corrects any gap: client 10 against
    /// server 8 adds -2.
    /// </summary>
    public static void sellMiners(List<MinerDataNew> dataList, Vector3 _posDiamond)
    {
        if (dataList == null) {
            return;
        }
        if (dataList.Count <= 0) {
            return;
        }
        long diamondAll = 0;
        List<int> _ids = new List<int>();
        bool isInBag = false;
        foreach (MinerDataNew miner in dataList) {
            _ids.Add(miner.Id);
            GlobalData.RemoveMiner(miner);
            // Unhired miners only need the event panel refreshed, done once after the loop.
            if (!miner.Status) {
                isInBag = true;
            } else {
                foreach (TeamData team in GlobalData.teamList) {
                    if (TeamContainsMiner(miner, team.Id)) {
                        TeamRemoveMiner(miner, team.Id);
                    }
                }
                GlobalController.bagsUI.RemoveMiner(miner);
            }
            diamondAll += (int)Mathf.Pow(5, (int)miner.Quality - 1) * (int)Mathf.Pow(2, miner.Star);
        }
        if (isInBag) {
            GlobalController.eventsUI.RefreshMiners(false);
        }
        if (diamondAll > 0) {
            GlobalData.UserAddDiamond(diamondAll);
            GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, _posDiamond, new ValuePower(diamondAll), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
        }
        game.StartCoroutine(SellMinerModel.Request(_ids, (resp) =>
        {
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("矿工出售成功");
            } else {
                UnityEngine.Debug.LogError("矿工出售失败");
            }
            long d = resp.Diamond;
            if (d != diamondAll) {
                GlobalData.UserAddDiamond(d - diamondAll);
                UnityEngine.Debug.LogError("出售矿工钻石计算异常【客户端：" + diamondAll + "-服务器：" + d + "】");
            }
        }));
    }

    /// <summary>
    /// A starCount of -1 means the miner's own star; the result repeats ★ that many times, and 0
    /// gives an empty string.
    /// </summary>
    public static string starStringWithMiner(MinerDataNew data, int starCount = -1)
    {
        if (starCount == -1) {
            starCount = data.Star;
        }
        string starString = "★";
        string s = string.Empty;
        for (int i = 0; i < starCount; i++) {
            s += starString;
        }
        return s;
    }

    /// <summary>
    /// Stops with false when short of diamonds or already at max star. Otherwise it sends the
    /// target and the ids of the miners to consume, and upgradeMinerStarResp applies the reply.
    /// </summary>
    public static void minerUpgradeStar(MinerDataNew _miner, List<MinerDataNew> _list, int _cost, Action<bool> _callBack)
    {
        if (_cost > GlobalData.user.Diamond) {
            _callBack(false);
            return;
        }
        if (_miner.Star >= GameConfig.minerStarMax) {
            _callBack(false);
            return;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "矿工升星");
        List<int> _ids = new List<int>();
        foreach (MinerDataNew m in _list) {
            _ids.Add(m.Id);
        }
        game.StartCoroutine(UpgradeMinerStarModel.Request(_miner.Id, _ids, (resp) =>
        {
            GlobalLoading.LoadingHide();
            upgradeMinerStarResp(_list, resp);
        }));
    }

    /// <summary>
    /// On success, the server's diamond charge is taken, and only the miners listed in StuffIds are
    /// removed (hired ones also leave their teams). The target found by MinerId gains one star
    /// locally. At max star the star panel closes; otherwise it reopens for the next upgrade.
    /// </summary>
    static void upgradeMinerStarResp(List<MinerDataNew> _list, UpgradeMinerStarResp resp)
    {
        if (resp.Br.Code == 0) {
            UnityEngine.Debug.Log("升星成功");
            if (resp.Diamond != 0) {
                GlobalData.UserAddDiamond(-resp.Diamond);
                GlobalController.goldUI.UpdateDiamond();
            }
            foreach (MinerDataNew m in _list) {
                if (!resp.StuffIds.Contains(m.Id)) {
                    continue;
                }
                GlobalData.RemoveMiner(m);
                if (m.Status) {
                    foreach (TeamData team in GlobalData.teamList) {
                        if (TeamContainsMiner(m, team.Id)) {
                            TeamRemoveMiner(m, team.Id);
                        }
                    }
                }
                GlobalController.bagsUI.RemoveMiner(m);
            }
            MinerDataNew miner = null;
            foreach (MinerDataNew m in GlobalData.miners) {
                if (m.Id == resp.MinerId) {
                    miner = m;
                    break;
                }
            }
            if (miner != null) {
                miner.Star++;
                GlobalController.bagsUI.UpdateMiner(miner);
                GlobalController.minerInfoUI.Build(miner, false);
                GlobalTips.addTipLite(GlobalCSV.Translate("StarSuccessTipLite"));
                if (miner.Star >= GameConfig.minerStarMax) {
                    GlobalController.minerStarUI.closeBT.onClick.Invoke();
                } else {
                    GlobalController.minerStarUI.Build(miner, false);
                }
            } else {
                GlobalTips.addTipLite(GlobalCSV.Translate("StarFailedTipLite"));
            }
        } else {
            UnityEngine.Debug.LogError("升星失败");
            GlobalTips.addTipLite(GlobalCSV.Translate("StarFailedTipLite"));
        }
    }

    /// <summary>
    /// Only a miner at max star and below Legendary qualifies. The server returns the new quality,
    /// star and value, which replace the local ones.
    /// </summary>
    public static void upgradeMinerQuality(MinerDataNew data, Action<bool> _callBack)
    {
        if ((int)data.Quality >= (int)GlobalConfig.QualityType.Legendary) {
            _callBack(false);
            return;
        }
        if (data.Star < GameConfig.minerStarMax) {
            _callBack(false);
            return;
        }

        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "矿工升品质");
        game.StartCoroutine(UpgradeMinerQualityModel.Request(data.Id, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("矿工升品质成功");
                data.Quality = (GlobalConfig.QualityType)resp.Miner.Quality;
                data.Star = resp.Miner.Star;
                data.Value = resp.Miner.Value;
                GlobalController.bagsUI.UpdateMiner(data);
                _callBack(true);
            } else {
                UnityEngine.Debug.LogError("矿工升品质失败");
                _callBack(false);
            }
        }));
    }

    /// <summary>
    /// The leader (Type None) pays diamonds by cardDiamondWithLevel, and other miners pay gold by
    /// cardCoinWithData. The level and currency change before the request, and a failed reply takes
    /// the level back down. Exceeding levelMax or lacking currency does nothing.
    /// </summary>
    public static void upgradeMiner(MinerDataNew data, int addLevel = 1)
    {
        if (data.Level + addLevel > GameConfig.levelMax) {
            return;
        }
        bool enough = false;

        if (data.Type == GlobalConfig.MinerType.None) {
            int diamond = cardDiamondWithLevel(data.Level, addLevel);
            if (GlobalData.user.Diamond >= diamond) {
                enough = true;
                // Upgrading the leader passes tutorial steps up to 3 and ends the guide.
                if (GlobalData.user.Progress <= 3) {
                    GlobalData.user.Progress = 4;
                    isGuide = false;
                }
                data.Level = data.Level + addLevel;
                GlobalData.UserAddDiamond(-diamond);
                GlobalController.goldUI.UpdateDiamond();
            }
        } else {
            ValuePower coin = cardCoinWithData(data, addLevel);
            if (GlobalData.user.CoinValue >= coin) {
                enough = true;
                GlobalData.UserAddCoin(-coin);
                GlobalController.goldUI.UpdateCoin();
                data.Level = data.Level + addLevel;
            }
        }

        if (!enough) {
            return;
        }

        game.StartCoroutine(MinerUpgradeModel.Request(data.Id, addLevel, (Protocol.MinerUpgradeResp resp) =>
        {
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("矿工升级成功");
            } else {
                UnityEngine.Debug.LogError("矿工升级失败");
                data.Level = data.Level - addLevel;
            }
            // Leader upgrades can raise team capacity, so the reply's team size is applied.
            if (data.Type == GlobalConfig.MinerType.None) {
                UpdateTeamCount(resp.TeamMaxMinerCnt);
            }
        }));
    }

    /// <summary>
    /// A larger capacity shows a tip and refreshes the bag's miner count. The value is stored in
    /// any case.
    /// </summary>
    public static void UpdateTeamCount(int teamCount)
    {
        bool _teamCountBigger = false;
        if (teamCount > GlobalData.user.TeamCount) {
            GlobalTips.addTipLite(GlobalCSV.Translate("TeamUpgradeTipLite"));
            _teamCountBigger = true;
        }
        GlobalData.user.TeamCount = teamCount;
        if (GlobalController.isLoad) {
            if (_teamCountBigger) {
                GlobalController.bagsUI.UpdateMinerCount();
            }
        }
    }

    /// <summary>
    /// True while the active team has fewer members than the team size allows.
    /// </summary>
    public static bool canAddMinerTeam()
    {
        return GlobalData.user.TeamCount > GlobalData.teamList[GlobalData.user.TeamIndex].TeamList.Count;
    }

    /// <summary>
    /// A team id of -1 means the active team. An id past the team list is logged and counted as not
    /// containing the miner.
    /// </summary>
    public static bool TeamContainsMiner(MinerDataNew _miner, int _teamID = -1)
    {
        if (_teamID == -1) {
            _teamID = GlobalData.user.TeamIndex;
        }
        if (GlobalData.teamList.Count <= _teamID) {
            UnityEngine.Debug.LogError("不存在的矿工队伍ID:" + _teamID);
            return false;
        }
        return GlobalData.teamList[_teamID].TeamList.Contains(_miner.Id);
    }

    /// <summary>
    /// Joins on the server first and changes local data only after the server accepts.
    /// </summary>
    public static void TeamAddMinerReq(MinerDataNew _miner, int _teamID = -1)
    {
        if (_teamID == -1) {
            _teamID = GlobalData.user.TeamIndex;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "矿工加入队伍");
        game.StartCoroutine(AddMinerToTeamModel.Request(_miner.Id, _teamID, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("进入队伍成功");
                TeamAddMiner(_miner, _teamID);
            } else {
                UnityEngine.Debug.LogError("进入队伍失败");
            }
        }));
    }

    /// <summary>
    /// Scene miners and the bag count change only when the target team is the active one; other
    /// teams change in data only.
    /// </summary>
    public static void TeamAddMiner(MinerDataNew _miner, int _teamID = -1)
    {
        if (_teamID == -1) {
            _teamID = GlobalData.user.TeamIndex;
        }
        bool _success = GlobalData.TeamAddMiner(_miner, _teamID);
        if (_success) {
            if (GlobalData.user.TeamIndex == _teamID) {
                GlobalController.main.AddMiner(_miner);
                GlobalController.bagsUI.UpdateMinerCount();
            }
        }
    }

    public static void TeamRemoveMinerReq(MinerDataNew _miner, int _teamID = -1)
    {
        if (_teamID == -1) {
            _teamID = GlobalData.user.TeamIndex;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "矿工移除队伍");
        game.StartCoroutine(RemoveMinerFromTeamModel.Request(_miner.Id, _teamID, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("移除队伍成功");
                TeamRemoveMiner(_miner, _teamID);
            } else {
                UnityEngine.Debug.LogError("移除队伍失败");
            }
        }));
    }

    /// <summary>
    /// Mirror of TeamAddMiner: the scene changes only for the active team, and only when GlobalData
    /// reports the removal.
    /// </summary>
    public static void TeamRemoveMiner(MinerDataNew _miner, int _teamID = -1)
    {
        if (_teamID == -1) {
            _teamID = GlobalData.user.TeamIndex;
        }
        bool _success = GlobalData.TeamRemoveMiner(_miner, _teamID);
        if (_success) {
            if (GlobalData.user.TeamIndex == _teamID) {
                GlobalController.main.RemoveMiner(_miner);
                GlobalController.bagsUI.UpdateMinerCount();
            }
        }
    }

    /// <summary>
    /// The Treasure Map core's bonus above 1 adds quality rolls. The chest is stamped with the
    /// player's total layer.
    /// </summary>
    public static ChestDataNew randomChestData(GlobalConfig.QualityType quality = GlobalConfig.QualityType.None)
    {
        float buffK = valueWithCoreType(GlobalConfig.CoreType.CoreTreasureMap) - 1;
        UnityEngine.Debug.Log("发现宝箱概率:" + buffK);

        GlobalConfig.QualityType q = quality == GlobalConfig.QualityType.None ? randomQuality(buffK) : quality;
        int layerAll = GlobalData.user.LayerAll();

        return new ChestDataNew
        {
            Quality = q,
            Layer = layerAll
        };
    }

    /// <summary>
    /// Highest unlocked item index = (layer / itemLayerOffset + 2) × 2 + 1, capped at 35. Indices
    /// are listed from high to low, and 0 and 1 are left out unless hasSpecial. Example: offset 10,
    /// layer 25 gives 9, so types 9 down to 2.
    /// </summary>
    public static List<GlobalConfig.ItemType> activeItemListWithLayer(int layer, bool hasSpecial = false)
    {
        int itemIndexMax = (layer / GameConfig.itemLayerOffset + 2) * 2 + 1;
        if (itemIndexMax >= 36) {
            itemIndexMax = 35;
        }

        List<GlobalConfig.ItemType> list = new List<GlobalConfig.ItemType>();
        for (int i = itemIndexMax; i >= 0; i--) {
            if ((i == 0 || i == 1) && !hasSpecial) {
                continue;
            }
            list.Add((GlobalConfig.ItemType)i);
        }
        return list;
    }

    public static void pickChest(ChestDataNew data, PointInfo _point, GameObject _g)
    {
        if (isPick) {
            return;
        }
        game.StartCoroutine(pickChestRequest(data, _point, _g));
    }

    /// <summary>
    /// Same flow as pickMinerRequest but for a chest: the new chest is read from chestsList[0], and
    /// a different particle is used.
    /// </summary>
    private static IEnumerator pickChestRequest(ChestDataNew data, PointInfo _point, GameObject _g)
    {
        Protocol.ExploreMapResp resp = null;

        yield return ExploreMapModel.Request(_point.x, _point.y, (Protocol.ExploreMapResp r) =>
        {
            if (r.Br.Code == 0) {
                UnityEngine.Debug.Log("成功获取宝箱");
            } else {
                UnityEngine.Debug.LogError("请求获取宝箱失败");
            }
            resp = r;
        });
        while (resp == null) {
            yield return null;
        }

        if (resp.Br.Code == 0) {
            GlobalData.AddChestData(resp.ChestData);

            if (RoomManager.type != RoomManager.RoomType.Mine) {
                _point.RemoveChestData(data);
            }

            if (_g != null) {
                float _duration = 0.3f;
                GameObject particle = null;
                Tweener t = DOTween.To(() => _g.transform.localPosition, (value) =>
                {
                    _g.transform.localPosition = value;
                }, _g.transform.localPosition + new Vector3(0, 50, 0), _duration);
                t.SetEase(Ease.InOutQuart);
                t.onComplete = () =>
                {
                    UnityEngine.Object.Destroy(_g);
                    if (particle != null) {
                        UnityEngine.Object.Destroy(particle);
                    }
                    isPick = false;
                };
                if (GlobalPrefs.Effect()) {
                    particle = UnityEngine.Object.Instantiate(GlobalResources.resourceForKey("Prefabs/pPlus")) as GameObject;
                    particle.transform.position = _point.position3D(new Vector2(0, 2));
                    particle.GetComponent<ParticleSystemRenderer>().sortingOrder = _point.layer() + 1;
                    isPick = true;
                }
            }

            ChestDataNew obj = GlobalData.chestsList[0];
            GlobalController.eventsUI.RefreshChests();
            GlobalController.mainUI.ShowRedDot();

            GlobalTips.addTip(GlobalCSV.Translate("FindChest") + "\n" + GlobalCSV.Translate(obj.Quality.ToString()) + GlobalCSV.Translate("Chest"), GlobalCSV.Translate("Control"), () =>
            {
                GlobalController.bagsUI.Build(BagsUI.PageType.Chest);
            }, true);
        }
    }

    public static void openChest(ChestDataNew _data, int _diamondCount, bool _returnBack)
    {
        // Convenience overload: shows the open panel for a single chest when an item came back.
        openChest(_data, _diamondCount, (_item) =>
        {
            if (_item != null) {
                GlobalController.chestOpenUI.Build(_data, _item, _returnBack);
            }
        });
    }
    /// <summary>
    /// Wraps one chest in a list and hands back the first item, or null when the reply had none.
    /// </summary>
    public static void openChest(ChestDataNew data, int diamondCount, Action<ItemDataNew> _callback)
    {
        if (data == null) {
            return;
        }
        List<ChestDataNew> dataList = new List<ChestDataNew>();
        dataList.Add(data);
        openChests(dataList, diamondCount, (_itemList) =>
        {
            ItemDataNew _item = null;
            if (_itemList.Count > 0) {
                _item = _itemList[0];
            }
            _callback(_item);
        });
    }

    public static void openChests(List<ChestDataNew> dataList, int _diamondCount, bool _returnBack)
    {
        openChests(dataList, _diamondCount, (_itemList) =>
        {
            GlobalController.chestOpenUI.Build(dataList, _itemList, _returnBack, true);
        });
    }
    /// <summary>
    /// Stops with a tip if diamonds are short. The chests are removed locally before the request,
    /// so the bag hides them while it waits.
    /// </summary>
    public static void openChests(List<ChestDataNew> dataList, int diamondCount, Action<List<ItemDataNew>> _callback)
    {
        if (GlobalData.user.Diamond < diamondCount) {
            GlobalTips.addTipLite(GlobalCSV.Translate("DiamondNotEnoughTipLite"));
            return;
        }
        List<int> _ids = new List<int>();
        foreach (ChestDataNew cd in dataList) {
            GlobalData.RemoveChest(cd);
            _ids.Add(cd.Id);
        }

        //隐藏ui显示动画
        GlobalController.chestOpenUI.Build();
        GlobalController.eventsUI.chestEvent.GetComponent<EventUI>().Refresh();

        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "开启宝箱");
        game.StartCoroutine(OpenChestModel.Request(_ids, (Protocol.OpenChestResp resp) =>
        {
            GlobalLoading.LoadingHide();
            openChestResp(resp, _callback);
        }));
    }

    /// <summary>
    /// Items in the reply are added to GlobalData and the bag whatever the reply code. The server's
    /// diamond charge is deducted before the callback gets the list.
    /// </summary>
    static void openChestResp(OpenChestResp resp, Action<List<ItemDataNew>> _callback)
    {
        if (resp.Br.Code == 0) {
            UnityEngine.Debug.Log("开启宝箱成功");
        } else {
            UnityEngine.Debug.LogError("开启宝箱失败");
        }

        List<ItemDataNew> itemList = new List<ItemDataNew>();
        foreach (Protocol.ItemInfo i in resp.Items) {
            ItemDataNew _item = new ItemDataNew
            {
                Count = i.Num,
                Quality = (GlobalConfig.QualityType)i.Quality,
                Type = (GlobalConfig.ItemType)i.ItemType
            };
            itemList.Add(_item);
            collectItem(_item);
        }
        long _danCost = resp.DiamondCost;
        if (_danCost != 0) {
            GlobalData.UserAddDiamond(-_danCost);
            GlobalController.goldUI.UpdateDiamond();
        }
        _callback(itemList);
    }

    /// <summary>
    /// null items are ignored, so callers can pass optional results straight in.
    /// </summary>
    public static void collectItem(ItemDataNew _item)
    {
        if (_item == null) {
            return;
        }
        GlobalData.AddItem(_item);
        GlobalController.bagsUI.InsertItem(_item);
    }

    public static void sellChest(ChestDataNew data, Vector3 _posDiamond)
    {
        if (!GlobalData.chestsList.Contains(data)) {
            return;
        }
        if (data == null) {
            return;
        }
        List<ChestDataNew> dataList = new List<ChestDataNew>();
        dataList.Add(data);
        sellChests(dataList, _posDiamond);
    }

    /// <summary>
    /// Same local-first sale as sellMiners, at 5^(q-1) per chest; quality 3 gives 25. The server's
    /// total corrects any difference afterwards.
    /// </summary>
    public static void sellChests(List<ChestDataNew> dataList, Vector3 _posDiamond)
    {
        if (dataList == null) {
            return;
        }
        if (dataList.Count <= 0) {
            return;
        }
        long diamondAll = 0;
        List<int> _ids = new List<int>();
        foreach (ChestDataNew cd in dataList) {
            GlobalData.RemoveChest(cd);
            _ids.Add(cd.Id);
            diamondAll += (int)Mathf.Pow(5, (int)cd.Quality - 1);
        }
        if (diamondAll > 0) {
            GlobalData.UserAddDiamond(diamondAll);
            GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, _posDiamond, new ValuePower(diamondAll), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
        }
        GlobalController.eventsUI.RefreshChests(false);
        game.StartCoroutine(SellChestModel.Request(_ids, (resp) =>
        {
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("出售宝箱成功");
            } else {
                UnityEngine.Debug.LogError("出售宝箱失败");
            }
            long d = resp.Diamond;
            if (d != diamondAll) {
                GlobalData.UserAddDiamond(d - diamondAll);
                UnityEngine.Debug.LogError("出售宝箱钻石计算异常【客户端：" + diamondAll + "-服务器：" + d + "】");
            }
        }));
    }

    /// <summary>
    /// Adds up the percentages of every buff of the type. Example: two Craze buffs of 20 and 30
    /// give 1.5, and none gives 1.
    /// </summary>
    public static float valueWithBuff(GlobalConfig.BuffType type)
    {
        int _value = 0;
        for (int i = 0; i < GlobalData.buffsList.Count; i++) {
            BuffData buff = GlobalData.buffsList[i];
            if (buff.Type == type) {
                _value += buff.Value;
            }
        }
        return 1 + _value / 100f;
    }

    /// <summary>
    /// A piece mine always counts toward the room's mine total and stops being a target. Pieces are
    /// collected only below pieceDiamondCount. Progress 10 advances on any piece, and 12 only on
    /// the last one. The slot is animated before the counter goes up, so the index is 0-based.
    /// </summary>
    public static void DestoryPieceDiamond(PointInfo p)
    {
        UpdateRoomDataMineCount();
        removePointInfoActive(p);
        if (GlobalData.user.ChestOpened >= GameConfig.pieceDiamondCount) {
            return;
        }
        if (GlobalData.user.Progress == 10) {
            GlobalData.UserAddProgress();
        }
        if (GlobalData.user.Progress == 12 && GlobalData.user.ChestOpened == GameConfig.pieceDiamondCount - 1) {
            GlobalData.UserAddProgress();
        }
        Vector3 p3d = GlobalController.mainCamera.uiPosition(p.position3D());
        UnityEngine.Debug.Log("碎片UI：" + p3d);
        GlobalController.mainUI.AnimatePieceForIndex(p3d, GlobalData.user.ChestOpened);
        GlobalData.user.ChestOpened++;
    }

    /// <summary>
    /// When the room's last mine is gone, the layer moves on to its secret room or its settlement.
    /// </summary>
    public static void UpdateRoomDataMineCount()
    {
        RoomManager.roomDataMineCount--;
        if (RoomManager.roomDataMineCount <= 0) {
            minesPickedEnd();
        }
    }

    /// <summary>
    /// Progress 1 advances on the first diamond mine. Gold mines give the double reward with chance
    /// Value/100, but only to Gold miners, or to the leader with weapon 1. The double multiplies by
    /// the star value cast to int, so 2.5 becomes 2.
    /// </summary>
    public static void DestoryMine(PointInfo p, MinerDataNew attcker)
    {
        GlobalConfig.MineType type = p.typeMine;

        if (GlobalData.user.Progress == 1 && type == GlobalConfig.MineType.Diamond) {
            GlobalData.UserAddProgress();
        }

        int scale = GameConfig.countScaleOfMineByQuality[p.typeQuality];
        if (type == GlobalConfig.MineType.Gold) {
            if (GlobalMath.isRandomDone(attcker.Value / 100f) && (attcker.Type == GlobalConfig.MinerType.Gold || (attcker.Type == GlobalConfig.MinerType.None && GlobalData.user.Weapon == 1))) {
                DestoryMine(p, type, (int)p.typeQuality, scale * (int)minerValueStarWithMinerData(attcker), true, true);
            } else {
                DestoryMine(p, type, (int)p.typeQuality, scale, false, true);
            }
        } else if (type == GlobalConfig.MineType.Diamond) {
            DestoryMine(p, type, (int)p.typeQuality, scale, false, true);
        }
        UpdateRoomDataMineCount();
        removePointInfoActive(p);
    }

    /// <summary>
    /// Gold = mineCoinWithLayer(total layer) × gold buffs × countScale × Gold core multiplier /
    /// 10000, using the full core value only with weapon 1. Diamonds = randomToInt(countScale ×
    /// diamond buffs).
    /// </summary>
    public static void DestoryMine(PointInfo p, GlobalConfig.MineType type, int uiScale, int countScale, bool isDouble, bool isRoomMine = false)
    {
        switch (type) {
            case GlobalConfig.MineType.Gold:
                float goldBuff = 1;
                if (GlobalData.user.Weapon == 1) {
                    //金核加成
                    goldBuff *= valueWithCoreType(GlobalConfig.CoreType.CoreGold);
                } else {
                    goldBuff *= valueWithCoreType(GlobalConfig.CoreType.CoreGold, false);
                }
                ValuePower goldValue = mineCoinWithLayer(GlobalData.user.LayerAll()) * GlobalData.user.BuffGoldAll() * (countScale * goldBuff / 10000f);
                DestoryMineGold(p, goldValue, uiScale, isDouble, isRoomMine);
                break;
            case GlobalConfig.MineType.Diamond:
                float danBuff = 1;
                int dVal = GlobalMath.randomToInt(countScale * GlobalData.user.BuffDiamondAll() * danBuff);
                DestoryMineDiamond(p, dVal, uiScale, isDouble, isRoomMine);
                break;
        }
    }

    /// <summary>
    /// Gold is added at once. Room mines also add to RoomManager.goldAdd, which RoomSettle later
    /// sends. Off screen, only the counter refreshes. On screen, floating text plays, and with
    /// effects on, uiScale icons drop and fly to the UI, from the pool when pooling is on.
    /// </summary>
    public static void DestoryMineGold(PointInfo p, ValuePower goldValue, int uiScale, bool isDouble, bool isRoomMine = false)
    {
        Vector3 worldPos = GlobalController.mainCamera.uiPosition(p.position3D());
        GlobalData.UserAddCoin(goldValue);
        if (isRoomMine) {
            RoomManager.goldAdd += goldValue;
        }

        if (!new Rect(-GameConfig.widthTrue / 2, -GameConfig.heightTrue / 2, GameConfig.widthTrue, GameConfig.heightTrue).Contains(worldPos)) {
            GlobalController.goldUI.UpdateCoin();
        } else {
            GlobalController.goldUI.animationCountText(goldValue, worldPos, GoldUI.Get.Gold, isDouble ? GoldUI.TextSize.Big : GoldUI.TextSize.Normal, GoldUI.Parent.AnimationUI);

            if (GlobalPrefs.Effect()) {
                for (int i = 0; i < uiScale; i++) {
                    p.Drop("Prefabs/gold", (g) =>
                    {
                        if (!GameConfig.usePool) {
                            GlobalController.exchangeSpriteToUI(g);
                            GlobalController.goldUI.buildIconAnimation(g, g.transform.localPosition, GoldUI.Get.Gold, GoldUI.Parent.AnimationUI);
                        } else {
                            GlobalController.goldUI.buildIconAnimation(GlobalPool.objectWithType(GlobalPool.PrefabPoolType.goldImage), GlobalController.mainCamera.uiPosition(g.transform.localPosition), GoldUI.Get.Gold, GoldUI.Parent.AnimationUI);
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// Diamond version of DestoryMineGold. Room diamonds add to RoomManager.diamondAdd for
    /// settlement.
    /// </summary>
    public static void DestoryMineDiamond(PointInfo p, int diamondValue, int uiScale, bool isDouble, bool isRoomMine = false)
    {
        Vector3 worldPos = GlobalController.mainCamera.uiPosition(p.position3D());
        GlobalData.UserAddDiamond(diamondValue);
        if (isRoomMine) {
            RoomManager.diamondAdd += diamondValue;
        }

        if (!new Rect(-GameConfig.widthTrue / 2, -GameConfig.heightTrue / 2, GameConfig.widthTrue, GameConfig.heightTrue).Contains(worldPos)) {
            GlobalController.goldUI.UpdateDiamond();
        } else {
            GlobalController.goldUI.animationCountText(new ValuePower(diamondValue), worldPos, GoldUI.Get.Diamond, isDouble ? GoldUI.TextSize.Big : GoldUI.TextSize.Normal, GoldUI.Parent.AnimationUI);

            if (GlobalPrefs.Effect()) {
                for (int i = 0; i < uiScale; i++) {
                    p.Drop("Prefabs/diamond", (g) =>
                    {
                        if (!GameConfig.usePool) {
                            GlobalController.exchangeSpriteToUI(g);
                            GlobalController.goldUI.buildIconAnimation(g, g.transform.localPosition, GoldUI.Get.Diamond, GoldUI.Parent.AnimationUI);
                        } else {
                            GlobalController.goldUI.buildIconAnimation(GlobalPool.objectWithType(GlobalPool.PrefabPoolType.goldImage), GlobalController.mainCamera.uiPosition(g.transform.localPosition), GoldUI.Get.Diamond, GoldUI.Parent.AnimationUI);
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// A null reward is ignored. showText false refreshes counters without floating text; diamonds
    /// show large text while a diamond buff is active. Miners, chests and caves are added, and each
    /// event panel shakes only when something of that kind arrived.
    /// </summary>
    public static void rewardAdd(RewardInfo reward, bool showText = true)
    {
        if (reward == null) {
            return;
        }

        GlobalData.UserAddCoin(reward.gold);
        if (showText) {
            GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Gold, Vector3.zero, reward.gold, GoldUI.TextSize.Big, GoldUI.Parent.GoldUI);
        } else {
            GlobalController.goldUI.UpdateCoin();
        }

        GlobalData.UserAddDiamond(reward.diamond);
        if (showText) {
            GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(reward.diamond), GlobalData.user.BuffDiamond > 0 ? GoldUI.TextSize.Big : GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
        } else {
            GlobalController.goldUI.UpdateDiamond();
        }
        for (int i = 0; i < reward.miners.Count; i++) {
            Protocol.MinerData _miner = reward.miners[i];
            GlobalData.AddMinerData(_miner, true);
        }
        for (int i = 0; i < reward.chests.Count; i++) {
            Protocol.ChestData _chest = reward.chests[i];
            GlobalData.AddChestData(_chest);
        }
        if (reward.caveCount > 0) {
            FoundCave(reward.caveCount);
        }
        if (reward.miners.Count > 0) {
            GlobalController.eventsUI.RefreshMiners(true);
            GlobalController.eventsUI.minerEvent.GetComponent<EventUI>().Shake();
        }
        if (reward.chests.Count > 0) {
            GlobalController.eventsUI.RefreshChests(true);
            GlobalController.eventsUI.chestEvent.GetComponent<EventUI>().Shake();
        }
    }

    /// <summary>
    /// Settles the layer's gathered gold and diamonds once. A call while the request runs is
    /// ignored, and its callback runs only when _hasCave is false. A call after it finished runs
    /// the callback at once. The status becomes Over even when the reply fails, so a layer cannot
    /// be settled twice.
    /// </summary>
    public static void RoomSettle(bool _hasCave, Action _callBack)
    {
        if (RoomManager.isSettle == RoomManager.SettleStatus.Ing) {
            UnityEngine.Debug.LogWarning("本层结算，重复结算");
            if (!_hasCave) {
                _callBack();
            }
            return;
        }
        if (RoomManager.isSettle == RoomManager.SettleStatus.Over) {
            UnityEngine.Debug.LogWarning("本层结算，重复结算");
            _callBack();
            return;
        }
        isSettle = true;
        RoomManager.isSettle = RoomManager.SettleStatus.Ing;
        UnityEngine.Debug.Log("执行本层结算：diamond:" + RoomManager.diamondAdd + "\ngold:" + RoomManager.goldAdd);
        game.StartCoroutine(RoomSettleModel.Request(RoomManager.diamondAdd, RoomManager.goldAdd, _hasCave, (resp) =>
        {
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("客户端资源：diamond:" + GlobalData.user.Diamond + "\ngold:" + GlobalData.user.CoinValue);
                UnityEngine.Debug.Log("服务器资源：diamond:" + resp.Diamond + "\ngold:" + resp.GoldValue + "^" + resp.GoldPower);
                if (resp.MagicCaveDelta != 0) {
                    FoundCave(resp.MagicCaveDelta);
                }
            } else {
                UnityEngine.Debug.LogError("本层结算失败");
            }
            RoomManager.isSettle = RoomManager.SettleStatus.Over;
            isSettle = false;
            _callBack();
        }));
    }

    /// <summary>
    /// A room with hidden areas left opens the next one, taking the first pass and aim points. Once
    /// none are left, the layer is settled with the cave flag and reloaded with the win animation.
    /// </summary>
    public static void minesPickedEnd()
    {
        if (RoomManager.passPointList.Count > 0 && RoomManager.aimPointList.Count > 0) {
            Vector2 _vLast = RoomManager.passPointList[0];
            PointInfo _last = RoomManager.pointInfoWithVector(_vLast);
            Vector2 _vAim = RoomManager.aimPointList[0];
            PointInfo _aim = RoomManager.pointInfoWithVector(_vAim);
            openSecretRoom(_last, _aim);
            RoomManager.passPointList.Remove(_vLast);
            RoomManager.aimPointList.Remove(_vAim);
        } else {
            RoomSettle(true, () =>
            {
                GotoNextLayer(false, true);
            });
        }
    }

    /// <summary>
    /// Progress 6 advances on the first secret room. The door is removed, each passage point is
    /// cleared, and the walls around it redraw. A banner then names what the room holds.
    /// </summary>
    public static void openSecretRoom(PointInfo pLast, PointInfo pAim)
    {
        if (GlobalData.user.Progress == 6) {
            GlobalData.UserAddProgress();
        }
        pLast.typeDoor = GlobalConfig.DoorType.None;
        while (pLast.doorPassList.Count > 0) {
            Vector2 passVector = pLast.doorPassList[0];
            PointInfo p = RoomManager.pointInfoWithVector(passVector);
            if (p != null) {
                p.Clear(false);
                foreach (PointInfo p2 in p.aroundAllList.Values) {
                    p2.updateWallObject(true, true);
                }
                pLast.doorPassList.Remove(passVector);
            }
        }
        switch (pAim.type) {
            case GlobalConfig.PointType.Chest:
                GlobalController.bannerUI.Build(GlobalCSV.Translate("Found") + "\n" + GlobalCSV.Translate(pAim.chestData.Quality.ToString()) + GlobalCSV.Translate("Chest"));
                break;
            case GlobalConfig.PointType.Miner:
                GlobalController.bannerUI.Build(GlobalCSV.Translate("Found") + "\n" + GlobalCSV.Translate(pAim.minerData.Quality.ToString()) + GlobalCSV.Translate(pAim.minerData.Type.ToString()));
                break;
            default:
                GlobalController.bannerUI.Build(GlobalCSV.Translate("Found") + "\n" + GlobalCSV.Translate(pAim.type.ToString()));
                break;
        }
    }

    /// <summary>
    /// Adding twice has no effect; the list holds each point at most once.
    /// </summary>
    public static void addPointInfoActive(PointInfo point)
    {
        if (!activeMinesList.Contains(point)) {
            activeMinesList.Add(point);
        }
    }
    public static void removePointInfoActive(List<PointInfo> points)
    {
        if (points == null) {
            return;
        }
        for (int i = 0; i < points.Count; i++) {
            removePointInfoActive(points[i]);
        }
    }
    public static void removePointInfoActive(PointInfo point)
    {
        if (activeMinesList.Contains(point)) {
            activeMinesList.Remove(point);
        }
    }
    /// <summary>
    /// Insertion sort of the active points by WeightValue from the given point: ascending when
    /// isNear, descending otherwise. The comparison is strict, so equal weights keep their list
    /// order. Cost grows with the square of the list length.
    /// </summary>
    public static List<PointInfo> getPointInfoNearest(PointInfo point, bool isNear)
    {
        List<PointInfo> ps = new List<PointInfo>();
        for (int i = 0; i < activeMinesList.Count; i++) {
            PointInfo p3 = activeMinesList[i];
            int weight3 = point.WeightValue(p3);
            bool isAdd = false;
            for (int j = 0; j < ps.Count; j++) {
                PointInfo p2 = ps[j];
                int weight2 = point.WeightValue(p2);
                if ((isNear && weight3 < weight2) || (!isNear && weight3 > weight2)) {
                    ps.Insert(j, p3);
                    isAdd = true;
                    break;
                }
            }
            if (!isAdd) {
                ps.Add(p3);
            }
        }
        return ps;
    }
    /// <summary>
    /// A skill is available once the leader's level reaches the skill's unlock level.
    /// </summary>
    public static bool hasSkill(GlobalConfig.SkillType skill)
    {
        return GlobalData.me.Level >= GameConfig.skillConfigDic[skill].unlockLevel;
    }

    /// <summary>
    /// A buff of a type already active stacks by adding its Layer to the existing buff, which keeps
    /// a single icon. A new type adds a buff and an icon.
    /// </summary>
    public static void BuffAdd(BuffData buff)
    {
        for (int i = 0; i < GlobalData.buffsList.Count; i++) {
            BuffData _buff = GlobalData.buffsList[i];
            if (_buff.Type == buff.Type) {
                _buff.Layer += buff.Layer;
                GlobalController.mainUI.UpdateBuffIconUI();
                return;
            }
        }
        GlobalData.AddBuff(buff);
        GlobalController.mainUI.AddBuffIconUI(buff);
    }

    public static void BuffRemove(BuffData buff)
    {
        GlobalData.RemoveBuff(buff);
        GlobalController.mainUI.RemoveBuffIconUI(buff);
    }

    /// <summary>
    /// Ticks every buff once per layer change. After BuffRemove, i is stepped back so the same
    /// index is checked again.
    /// </summary>
    public static void BuffUpdate()
    {
        for (int i = 0; i < GlobalData.buffsList.Count; i++) {
            BuffData buff = GlobalData.buffsList[i];
            buff.Update();
            if (buff.IsDead()) {
                BuffRemove(buff);
                i--;
            }
        }
        GlobalController.mainUI.UpdateBuffIconUI();
    }

    /// <summary>
    /// Craze lasts skill value × Horn core multiplier layers, truncated, with the fixed
    /// crazeBuffValue percentage.
    /// </summary>
    public static BuffData BuffCraze()
    {
        return new BuffData
        {
            Type = GlobalConfig.BuffType.Craze,
            Value = (int)GameConfig.crazeBuffValue,
            Layer = (int)(GameConfig.skillConfigDic[GlobalConfig.SkillType.Craze].value * valueWithCoreType(GlobalConfig.CoreType.CoreHorn))
        };
    }

    /// <summary>
    /// Adds caves, refreshes and shakes the cave panel, and vibrates only when the vibration
    /// preference is on.
    /// </summary>
    public static void FoundCave(int count = 1)
    {
        GlobalData.user.Event += count;
        GlobalController.eventsUI.RefreshCave(true);
        GlobalController.eventsUI.caveEvent.GetComponent<EventUI>().Shake();
        if (GlobalPrefs.Vibrate()) {
            Handheld.Vibrate();
        }
        GlobalAudio.playSound(GlobalAudio.SoundType.SoundType_Cave);
    }

    /// <summary>
    /// Refused with no caves, in a boss room, during fast-time, or while a cave is open. isCave is
    /// set before the request so a second tap is refused. On failure the count is taken from the
    /// server's value.
    /// </summary>
    public static void GotoCave(Action<bool> _callBack)
    {
        if (GlobalData.user.Event <= 0) {
            _callBack(false);
            return;
        }
        if (RoomManager.randomRoom.Type == (int)GlobalConfig.MapType.Boss) {
            _callBack(false);
            return;
        }
        if (isSkill || skill == GlobalConfig.SkillType.FastTime) {
            _callBack(false);
            return;
        }
        if (isCave) {
            _callBack(false);
            return;
        }
        isCave = true;
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "进入神秘矿洞");
        GlobalController.caveEnterUI.Build();
        game.StartCoroutine(UseMagicCaveModel.Request((Protocol.UseMagicCaveResp resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                GlobalConfig.EventType _event = (GlobalConfig.EventType)resp.EventType;
                UnityEngine.Debug.Log("请求矿洞成功:" + _event);
                GlobalController.caveEnterUI.Build(_event, (GlobalConfig.QualityType)resp.Quality);
                GlobalData.user.Event -= 1;
                GlobalController.eventsUI.RefreshCave(true);
                _callBack(true);
            } else {
                UnityEngine.Debug.LogError("请求矿洞失败");
                isCave = false;
                GlobalController.caveEnterUI.Hide();
                GlobalData.user.Event = resp.MagicCaveNum;
                GlobalController.eventsUI.RefreshCave(true);
                _callBack(false);
            }
        }));
    }

    /// <summary>
    /// Option 1 of the DeathFaith event only opens the Android payment and sends no request; the
    /// purchase push finishes it. Option 2 of the Death event needs 5^(quality+1) diamonds (quality
    /// 2 needs 125), but the server's reply applies the charge. The cave UI is rebuilt with the
    /// reply whether it succeeds or fails.
    /// </summary>
    public static void SelectCave(GlobalConfig.EventType _event, GlobalConfig.QualityType _quality, int _index)
    {
        if (_event == GlobalConfig.EventType.DeathFaith && _index == 1) {
            if (GameConfig.cnCheck) {
                GlobalTips.addTip("该功能暂未开通。", GlobalCSV.Translate("OK"), null, true).Close(null);
                return;
            }
            if (Application.platform == RuntimePlatform.Android) {
                GlobalPay.ShowPay(GlobalConfig.PayProductType.Death, null, (success) => {
                    return;
                });
            }
            return;
        } else if (_event == GlobalConfig.EventType.Death && _index == 2) {
            int diamond = (int)Mathf.Pow(5, (int)_quality + 1);
            if (diamond > GlobalData.user.Diamond) {
                GlobalTips.addTipLite(GlobalCSV.Translate("DiamondNotEnoughTipLite"));
                return;
            }
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "选择神秘矿洞");
        game.StartCoroutine(MagicCaveSelectModel.Request(_index, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("选择矿洞成功:" + _index);
                GlobalController.caveEnterUI.Build(_index, resp);
            } else {
                UnityEngine.Debug.LogError("选择矿洞失败");
                GlobalController.caveEnterUI.Build(_index, resp);
            }
        }));
    }

    /// <summary>
    /// Applies a cave result by type. A null result with _isEnd only closes the cave. A next event
    /// reopens the cave UI. For a Death result, isCave is cleared and the next event opens from the
    /// hire panel's callback instead.
    /// </summary>
    public static void EndCave(MagicCaveSelectResp result, bool _isEnd = true)
    {
        if (_isEnd) {
            isCave = false;
        }
        if (result == null) {
            return;
        }
        switch (result.DataCase) {
            case MagicCaveSelectResp.DataOneofCase.Core:
                GlobalData.user.CoreCount = result.Core.CoreNum;
                AddCore(Vector3.zero);
                break;
            case MagicCaveSelectResp.DataOneofCase.Gold:
                ValuePower gold = new ValuePower(result.Gold.GoldValue, result.Gold.GoldPower);
                GlobalData.UserAddCoin(gold);
                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Gold, Vector3.zero, gold, GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                break;
            case MagicCaveSelectResp.DataOneofCase.Diamond:
                GlobalData.UserAddDiamond(result.Diamond);
                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(result.Diamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                break;
            case MagicCaveSelectResp.DataOneofCase.Death:
                if (result.Death.Diamond != 0) {
                    GlobalData.UserAddDiamond(-result.Death.Diamond);
                    GlobalController.goldUI.UpdateDiamond();
                }
                isCave = false;
                HiredDeathMiner(result.Death.Miner, result.Death.TeamId, () =>
                {
                    if (result.NextEvent != (int)GlobalConfig.EventType.None) {
                        isCave = true;
                        GlobalController.caveEnterUI.Build((GlobalConfig.EventType)result.NextEvent, (GlobalConfig.QualityType)result.NextEventQuality);
                    }
                });
                break;
            case MagicCaveSelectResp.DataOneofCase.Miners:
                foreach (Protocol.MinerData m in result.Miners.Miners_) {
                    if (m.Id != 0) {
                        GlobalData.AddMinerData(m, true);
                    }
                }
                GlobalController.eventsUI.RefreshMiners(false);
                if (result.Miners.Cost != 0) {
                    GlobalData.UserAddDiamond(-result.Miners.Cost);
                    GlobalController.goldUI.UpdateDiamond();
                }
                if (result.Miners.Income != 0) {
                    GlobalData.UserAddDiamond(result.Miners.Income);
                    GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(result.Miners.Income), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                }
                break;
            case MagicCaveSelectResp.DataOneofCase.Chests:
                foreach (Protocol.ChestData c in result.Chests.Chests_) {
                    if (c.Id != 0) {
                        GlobalData.AddChestData(c);
                    }
                }
                GlobalController.eventsUI.RefreshChests(false);
                if (result.Chests.Income != 0) {
                    GlobalData.UserAddDiamond(result.Chests.Income);
                    GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(result.Chests.Income), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
                }
                break;
            case MagicCaveSelectResp.DataOneofCase.Items:
                foreach (Protocol.ItemInfo i in result.Items.Items_) {
                    ItemDataNew _item = new ItemDataNew((GlobalConfig.ItemType)i.ItemType, i.Num, (GlobalConfig.QualityType)i.Quality);
                    collectItem(_item);
                }
                break;
            case MagicCaveSelectResp.DataOneofCase.ClearCd:
                RefreshSkillCD();
                break;
            case MagicCaveSelectResp.DataOneofCase.LoginRewardRefreshed:
                // Setting the daily date to 0 makes isDailyAbled true again.
                GlobalData.dailyDate = 0;
                break;
            case MagicCaveSelectResp.DataOneofCase.CoreAndDeath:
                if (result.CoreAndDeath.Death.Diamond != 0) {
                    GlobalData.UserAddDiamond(-result.CoreAndDeath.Death.Diamond);
                    GlobalController.goldUI.UpdateDiamond();
                }
                HiredDeathMiner(result.CoreAndDeath.Death.Miner, result.CoreAndDeath.Death.TeamId, () => { });
                GlobalData.user.CoreCount = result.CoreAndDeath.Core.CoreNum;
                AddCore(Vector3.zero);
                break;
        }
        // This check runs for Death results too, so a next event can open here and again from that
        // result's hire-panel callback.
        if (result.NextEvent != (int)GlobalConfig.EventType.None && result.DataCase != MagicCaveSelectResp.DataOneofCase.None) {
            isCave = true;
            GlobalController.caveEnterUI.Build((GlobalConfig.EventType)result.NextEvent, (GlobalConfig.QualityType)result.NextEventQuality);
        }
    }

    public static void RefreshSkillCD()
    {
        GlobalData.RefreshSkillCD();
        GlobalController.mainUI.UpdateSkillCD(true);
    }

    /// <summary>
    /// Difficulty indices from 6 up show as Endless plus a rank: 6 gives +1 and 8 gives +3. Lower
    /// indices use their enum name.
    /// </summary>
    public static string diffculityNameWithDifficulty(int diffIndex)
    {
        int plusDiff = diffIndex - 6 + 1;
        if (plusDiff > 0) {
            return GlobalCSV.Translate(GlobalConfig.DifficultyType.Endless.ToString()) + "+" + plusDiff;
        } else {
            return GlobalCSV.Translate(((GlobalConfig.DifficultyType)diffIndex).ToString());
        }
    }

    /// <summary>
    /// Each difficultyLayerOffset layers is one difficulty step. Layers 1 through the offset are
    /// difficulty 0.
    /// </summary>
    public static string difficulityNameWithLayerAll(int layer)
    {
        int diff = (layer - 1) / GameConfig.difficultyLayerOffset;
        return diffculityNameWithDifficulty(diff);
    }

    /// <summary>
    /// Styles repeat every three blocks of styleLayerOffset layers; offset shifts the layer.
    /// Example: block size 10 and total layer 25 give (24/10) % 3 = 2, the third style.
    /// </summary>
    public static GlobalConfig.StyleType styleWithLayer(int offset = 0)
    {
        return (GlobalConfig.StyleType)(((GlobalData.user.LayerAll() - 1 + offset) / GameConfig.styleLayerOffset) % 3);
    }

    /// <summary>
    /// Uses Layer rather than LayerAll, so it is true on every styleLayerOffset-th layer of the
    /// current count.
    /// </summary>
    public static bool isStyleBoss()
    {
        return GlobalData.user.Layer % GameConfig.styleLayerOffset == 0;
    }

    public static string styleEndString(GlobalConfig.StyleType style)
    {
        switch (style) {
            case GlobalConfig.StyleType.Stone:
                return "S";
            case GlobalConfig.StyleType.Freeze:
                return "F";
            case GlobalConfig.StyleType.Lava:
                return "L";
        }
        return null;
    }

    /// <summary>
    /// Core types below 6 are weapons; the rest are trinkets.
    /// </summary>
    public static bool isCoreWeapon(int type)
    {
        return type < 6;
    }

    /// <summary>
    /// Does nothing with no cores. The count is decremented when any reply arrives. A new core
    /// replaces the stored one only if its quality is higher; an equipped weapon is then reapplied.
    /// A returned piece item is collected, and the callback runs only on success.
    /// </summary>
    public static void openCore(Action<CoreDataNew, ItemDataNew> _callBack)
    {
        if (GlobalData.user.CoreCount <= 0) {
            return;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "开启邪能核心");
        game.StartCoroutine(OpenCoreModel.Request((Protocol.OpenCoreResp resp) =>
        {
            GlobalLoading.LoadingHide();
            GlobalData.user.CoreCount -= 1;
            GlobalController.eventsUI.RefreshCore(true);
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("开启核心成功");
                CoreDataNew _newCore = new CoreDataNew
                {
                    CoreType = resp.CoreData.CoreType,
                    Quality = (GlobalConfig.QualityType)resp.CoreData.Quality
                };
                if ((int)GlobalData.coreDic[(GlobalConfig.CoreType)_newCore.CoreType].Quality < (int)_newCore.Quality) {
                    GlobalData.UpdateCoreDate((GlobalConfig.CoreType)resp.CoreData.CoreType, (GlobalConfig.QualityType)resp.CoreData.Quality);
                    if (isCoreWeapon(_newCore.CoreType)) {
                        GlobalController.bagsUI.UpdateWeapon(GlobalData.coreDic[(GlobalConfig.CoreType)_newCore.CoreType]);
                        if (GlobalData.user.Weapon == _newCore.CoreType) {
                            exchangeWeaponNow(_newCore);
                        }
                    } else {
                        GlobalController.bagsUI.UpdateTrinket(GlobalData.coreDic[(GlobalConfig.CoreType)_newCore.CoreType]);
                    }
                }
                ItemDataNew _item = null;
                if (resp.PieceItem != null && resp.PieceItem.Quality != (int)GlobalConfig.QualityType.None) {
                    _item = new ItemDataNew((GlobalConfig.ItemType)resp.PieceItem.ItemType, resp.PieceItem.Num, (GlobalConfig.QualityType)resp.PieceItem.Quality);
                    collectItem(_item);
                }
                _callBack(_newCore, _item);
            } else {
                UnityEngine.Debug.LogError("开启核心失败");
            }
        }));
    }

    /// <summary>
    /// Refused during a boss fight or a transition, or for a core with no quality. Picking the
    /// current weapon reports success without a request.
    /// </summary>
    public static void exchangeWeapon(CoreDataNew weapon, Action<bool> _callBack)
    {
        if (isBoss != BossStatusType.Not || loading != LoadType.Not) {
            _callBack(false);
            return;
        }
        if (weapon.Quality <= GlobalConfig.QualityType.None) {
            _callBack(false);
            return;
        }
        if (weapon.CoreType == (int)GlobalData.user.Weapon) {
            _callBack(true);
            return;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "切换武器");
        game.StartCoroutine(EquipWeaponModel.Request(weapon.CoreType, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("切换武器成功");
                exchangeWeaponNow(weapon);
                _callBack(true);
            } else {
                UnityEngine.Debug.LogError("切换武器失败");
                _callBack(false);
            }
        }));
    }

    /// <summary>
    /// The leader takes the weapon's quality and the top value for that quality. Scene models are
    /// swapped only when the weapon type actually changed.
    /// </summary>
    public static void exchangeWeaponNow(CoreDataNew weapon)
    {
        bool _diff = GlobalData.user.Weapon != weapon.CoreType;
        GlobalData.me.Quality = weapon.Quality;
        GlobalData.me.Value = MinerValueMax(weapon.Quality);
        GlobalData.user.Weapon = weapon.CoreType;
        GlobalController.bagsUI.Build(BagsUI.PageType.Leader);
        if (_diff) {
            GlobalController.main.exchangeWeapon();
        }
    }

    /// <summary>
    /// With the marchant flag the next quality up is described; quality 0 is shown as 1. Each core
    /// family fills its translated template with its scaled config values.
    /// </summary>
    public static string coreDataToString(CoreDataNew core, bool marchant = false)
    {
        string str = ((GlobalConfig.CoreType)core.CoreType).ToString();
        int levelIndex = marchant ? (int)core.Quality + 1 : (int)core.Quality;
        if (levelIndex == 0) {
            levelIndex = 1;
        }
        switch (core.CoreType) {
            case (int)GlobalConfig.CoreType.WeaponNone:
                return GlobalCSV.Translate(str + "Info");
            case (int)GlobalConfig.CoreType.CoreGiant:
                return string.Format(GlobalCSV.Translate(str + "Info"), (GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].valueBase * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]) + "%", (GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].value * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]) + "%", (GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].valueSub * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]) + "%");
            case (int)GlobalConfig.CoreType.CoreContract:
            case (int)GlobalConfig.CoreType.CoreKey:
                return string.Format(GlobalCSV.Translate(str + "Info"), GlobalCSV.Translate(((GlobalConfig.QualityType)((int)(GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].value * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]))).ToString()));
            case (int)GlobalConfig.CoreType.CoreStone:
                return string.Format(GlobalCSV.Translate(str + "Info"), GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].value * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]);
            default:
                if (isCoreWeapon(core.CoreType)) {
                    return string.Format(GlobalCSV.Translate(str + "Info"), (GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].valueBase * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]) + "%", (GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].value * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]) + "%");
                } else {
                    return string.Format(GlobalCSV.Translate(str + "Info"), (GameConfig.coreConfigDic[(GlobalConfig.CoreType)core.CoreType].value * GameConfig.countScaleOfCoreByQuality[(GlobalConfig.QualityType)levelIndex]) + "%");
                }
        }
    }

    /// <summary>
    /// A date of 0 means no cooldown is set. Otherwise the server-adjusted clock must have reached
    /// the stored date.
    /// </summary>
    public static bool isShareAbled()
    {
        return GlobalData.shareDate == 0 || TimeNow() >= GlobalData.shareDate;
    }

    /// <summary>
    /// Same rule as isShareAbled, using the daily reward date.
    /// </summary>
    public static bool isDailyAbled()
    {
        return GlobalData.dailyDate == 0 || TimeNow() >= GlobalData.dailyDate;
    }

    /// <summary>
    /// Finds the largest power-of-ten step the player can pay for. For the leader, 10^i is tried
    /// while it is affordable, stays within levelMax, and i is below the digit count of the level;
    /// level 57 tries 1 and 10. Other miners are capped to reach the leader's level or levelMax and
    /// stop at that cap. At least 1 is always returned.
    /// </summary>
    public static int upgradeMinerAbledLevel(MinerDataNew _miner)
    {
        int _add = 1;
        if (_miner.Type == GlobalConfig.MinerType.None) {
            for (int i = 0; ; i++) {
                int _cu = (int)Mathf.Pow(10, i);
                if (_cu + _miner.Level > GameConfig.levelMax) {
                    break;
                }
                int diamond = cardDiamondWithLevel(_miner.Level, _cu);
                if (GlobalData.user.Diamond >= diamond && _miner.Level.ToString().Length > i) {
                    _add = _cu;
                } else {
                    break;
                }
            }
        } else {
            for (int i = 0; ; i++) {
                int _cu = (int)Mathf.Pow(10, i);
                bool _end = false;
                if (_cu + _miner.Level > GlobalData.me.Level && GlobalData.me.Level > _miner.Level) {
                    _cu = GlobalData.me.Level - _miner.Level;
                    if (_cu == 0) {
                        break;
                    }
                    _end = true;
                }
                if (_cu + _miner.Level >= GameConfig.levelMax) {
                    _end = true;
                }
                ValuePower coin = cardCoinWithData(_miner, _cu);
                if (GlobalData.user.CoinValue >= coin) {
                    _add = _cu;
                    if (_end) {
                        break;
                    }
                } else {
                    break;
                }
            }
        }
        return _add;
    }

    /// <summary>
    /// Clears the session flags, disconnects, and clears pools, tips, tweens and timers. It then
    /// loads the Init scene. loading is left at Normal so nothing runs until the next session
    /// starts.
    /// </summary>
    public static void RestartGame()
    {
        bossBattle = false;
        isPlaying = false;
        isCave = false;
        isPick = false;
        isVideo = false;
        isGuide = false;
        isOffline = false;
        isSettle = false;
        GlobalNet.Disconnect();
        if (GameConfig.usePool) {
            GlobalPool.Clear();
        }
        GlobalTips.Clear();
        GlobalController.isLoad = false;
        GlobalLoading.Loading(GlobalLoading.LoadingType.NoneUI);
        loading = LoadType.Normal;
        DOTween.KillAll(false);
        GlobalTimers.Clear();
        GlobalScene.ChangeSceneNext("Init");
    }

    /// <summary>
    /// Stores the server clock minus the local clock. Example: server 1000 ahead of local gives
    /// timeOffset 1000.
    /// </summary>
    public static void CheckTimeOffset(long _timestamp)
    {
        long _nowTimestamp = GlobalMath.ConvertDateTimeLong(System.DateTime.Now);
        timeOffset = _timestamp - _nowTimestamp;
    }

    public static long TimeNow()
    {
        return GlobalMath.ConvertDateTimeLong(System.DateTime.Now) + timeOffset;
    }

    /// <summary>
    /// Refused when the team is already active, or during a transition or boss fight. On success,
    /// the scene's miners are removed while the old index is still set, then the index changes and
    /// the new team's miners are added.
    /// </summary>
    public static void SwitchTeam(int _teamID, Action<bool> _callBack)
    {
        if (GlobalData.user.TeamIndex == _teamID) {
            _callBack(false);
            return;
        }
        if (loading != LoadType.Not || isBoss != BossStatusType.Not) {
            _callBack(false);
            return;
        }
        GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "切换队伍");
        game.StartCoroutine(SwitchTeamModel.Request(_teamID, (resp) =>
        {
            GlobalLoading.LoadingHide();
            if (resp.Br.Code == 0) {
                UnityEngine.Debug.Log("切换队伍成功:" + resp.ActiveTeamId);

                GlobalController.main.RemoveMiners();
                int _lastTeamID = GlobalData.user.TeamIndex;
                GlobalData.user.TeamIndex = resp.ActiveTeamId;
                GlobalController.main.AddMiners();

                GlobalData.RefreshMinersWithTeam(GlobalData.user.TeamIndex, _lastTeamID);
                _callBack(true);
            } else {
                UnityEngine.Debug.LogError("切换队伍失败:" + _teamID);
                _callBack(false);
            }
        }));
    }

    /// <summary>
    /// The miner's value as a fraction: Value/100, or Value/1000 for Death and Troll models when
    /// _special is set. Example: 250 gives 2.5, or 0.25 for those models.
    /// </summary>
    public static float valueFWithMinerData(MinerDataNew _miner, bool _special = false)
    {
        GlobalConfig.MinerType modelType = _miner.Type;
        if (modelType == GlobalConfig.MinerType.None) {
            modelType = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        if (_special) {
            if (modelType == GlobalConfig.MinerType.Death || modelType == GlobalConfig.MinerType.Troll) {
                return _miner.Value / 1000f;
            } else {
                return _miner.Value / 100f;
            }
        } else {
            return _miner.Value / 100f;
        }
    }

    /// <summary>
    /// Qualities missing from the color table show gray.
    /// </summary>
    public static UnityEngine.Color colorWithQuality(GlobalConfig.QualityType type)
    {
        if (GameConfig.qualityColorDic.ContainsKey(type)) {
            return GameConfig.qualityColorDic[type];
        } else {
            return UnityEngine.Color.gray;
        }
    }

    public static float getAngleFrom(Vector2 from, Vector2 to)
    {
        return GlobalMath.getRotationBetweenPoint(from, to);
    }

    /// <summary>
    /// Centre of grid cell (x, y) in world units. Example: roomWidth 100 and x 3 give 3.5.
    /// </summary>
    public static Vector3 pointPosition(float x, float y) {
        return new Vector3(x * GameConfig.roomWidth / 100 + GameConfig.roomWidth / 200, y * GameConfig.roomHeight / 100 + GameConfig.roomHeight / 200);
    }

    /// <summary>
    /// Shifts a cell's centre by half a fog tile toward the given corner. Any other direction
    /// returns the centre.
    /// </summary>
    public static Vector3 pointFogPosition(int x, int y, GlobalConfig.DirectType dir) {
        switch (dir) {
            case GlobalConfig.DirectType.LeftUp:
                return pointPosition(x, y) + new Vector3(-GameConfig.roomFogWidth / 200, +GameConfig.roomFogHeight / 200);
            case GlobalConfig.DirectType.LeftDown:
                return pointPosition(x, y) + new Vector3(-GameConfig.roomFogWidth / 200, -GameConfig.roomFogHeight / 200);
            case GlobalConfig.DirectType.RightUp:
                return pointPosition(x, y) + new Vector3(+GameConfig.roomFogWidth / 200, +GameConfig.roomFogHeight / 200);
            case GlobalConfig.DirectType.RightDown:
                return pointPosition(x, y) + new Vector3(+GameConfig.roomFogWidth / 200, -GameConfig.roomFogHeight / 200);
        }
        return pointPosition(x, y);
    }

    /// <summary>
    /// Like pointFogPosition, but the lower corners drop by half the room height and rise by half a
    /// wall tile, which puts the wall at the bottom edge.
    /// </summary>
    public static Vector3 pointWallPosition(int x, int y, GlobalConfig.DirectType dir) {
        switch (dir) {
            case GlobalConfig.DirectType.LeftUp:
                return pointPosition(x, y) + new Vector3(-GameConfig.roomWallWidth / 200, +GameConfig.roomWallHeight / 200);
            case GlobalConfig.DirectType.LeftDown:
                return pointPosition(x, y) + new Vector3(-GameConfig.roomWallWidth / 200, -GameConfig.roomHeight / 200 + GameConfig.roomWallHeight / 200);
            case GlobalConfig.DirectType.RightUp:
                return pointPosition(x, y) + new Vector3(+GameConfig.roomWallWidth / 200, +GameConfig.roomWallHeight / 200);
            case GlobalConfig.DirectType.RightDown:
                return pointPosition(x, y) + new Vector3(+GameConfig.roomWallWidth / 200, -GameConfig.roomHeight / 200 + GameConfig.roomWallHeight / 200);
        }
        return pointPosition(x, y);
    }

    /// <summary>
    /// Below one million the full number is shown; larger amounts use GlobalMath's short format.
    /// </summary>
    public static string diamondCountToString(long _dia)
    {
        return _dia < 1000000 ? _dia.ToString() : GlobalMath.longToString(_dia);
    }

    /// <summary>
    /// Under a minute shows one decimal place of seconds; longer times use TimestampToString.
    /// </summary>
    public static string TimestampToStringCD(float sec)
    {
        if (sec < 60) {
            return sec.ToString("F1") + GlobalCSV.Translate("TimeS");
        } else {
            return TimestampToString((int)sec);
        }
    }

    /// <summary>
    /// Shows the two largest units, leaving out a zero second unit. Examples: 90 gives 1m 30s, 3725
    /// gives 1h 2m, 90000 gives 1d 1h.
    /// </summary>
    public static string TimestampToString(int sec)
    {
        if (sec < 60) {
            return sec + GlobalCSV.Translate("TimeS");
        } else if (sec < 3600) {
            int m = Mathf.FloorToInt((float)(sec) / 60f);
            int s = sec - 60 * m;
            if (s == 0) {
                return m + GlobalCSV.Translate("TimeM");
            } else {
                return m + GlobalCSV.Translate("TimeM") + " " + s + GlobalCSV.Translate("TimeS");
            }
        } else if (sec < 86400) {
            int h = Mathf.FloorToInt((float)(sec) / 3600f);
            int m = Mathf.FloorToInt((float)(sec) / 60f) - 60 * h;
            if (m == 0) {
                return h + GlobalCSV.Translate("TimeH");
            } else {
                return h + GlobalCSV.Translate("TimeH") + " " + m + GlobalCSV.Translate("TimeM");
            }
        } else {
            int d = Mathf.FloorToInt((float)(sec) / 86400f);
            int h = Mathf.FloorToInt((float)(sec) / 3600f) - 24 * d;
            if (h == 0) {
                return d + GlobalCSV.Translate("TimeD");
            } else {
                return d + GlobalCSV.Translate("TimeD") + " " + h + GlobalCSV.Translate("TimeH");
            }
        }
    }

    /// <summary>
    /// Minute version: up to 60 shows plain minutes, up to 1440 shows hours and minutes, then days
    /// and hours. Examples: 61 gives 1h 1m, 1500 gives 1d 1h.
    /// </summary>
    public static string TimestampToStringMin(int min)
    {
        if (min <= 60) {
            return min + GlobalCSV.Translate("TimeM");
        } else if (min <= 1440) {
            int h = Mathf.FloorToInt((float)(min) / 60f);
            int m = min - h * 60;
            if (m == 0) {
                return h + GlobalCSV.Translate("TimeH");
            } else {
                return h + GlobalCSV.Translate("TimeH") + " " + m + GlobalCSV.Translate("TimeM");
            }
        } else {
            int d = Mathf.FloorToInt((float)min / 1440f);
            int h = Mathf.FloorToInt((float)min / 60f) - 24 * d;
            if (h == 0) {
                return d + GlobalCSV.Translate("TimeD");
            } else {
                return d + GlobalCSV.Translate("TimeD") + " " + h + GlobalCSV.Translate("TimeH");
            }
        }
    }

    /// <summary>
    /// Boss stage. Not means no boss; Boss is the first attempt; BossVideo comes after a revive.
    /// </summary>
    public enum BossStatusType
    {
        Not,
        Boss,
        BossVideo
    }
    /// <summary>
    /// Not allows free play. Normal marks a layer change, load or revive panel. Win marks a victory
    /// or boss-entry sequence; IsLoading treats it the same as Normal.
    /// </summary>
    public enum LoadType
    {
        Not,
        Normal,
        Win
    }
}
