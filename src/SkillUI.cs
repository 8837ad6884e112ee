/*
 * Controls one skill button. Build loads the icon and name for a skill type, derives the remaining
 * cooldown from the stored last-use time, and creates an info card. Each frame while playing,
 * Update counts cdCurrent down, draws the cooldown fill and text, and shows a lock when the skill
 * is not owned. A click on an owned skill runs TryDoSkill, which refuses unless GlobalGame.skill
 * is All; DoSkill then sets it to its own type, so it serves as a shared busy flag. DoSkill asks
 * the server through UseSkillModel, stores the returned timestamp, waits, applies the effect and
 * releases the player.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Protocol;
using Vector2 = UnityEngine.Vector2;

public class SkillUI : MonoBehaviour
{
    public GameObject CDImage;
    public GameObject CDText;
    public GameObject nameText;
    public GameObject iconImage;
    public GameObject lockImage;

    private GlobalConfig.SkillType type;
    /// <summary>
    /// Refreshed each frame from GlobalGame.hasSkill; UpdateCD and the click handler read it.
    /// </summary>
    private bool has;
    /// <summary>
    /// cd is the configured cooldown in seconds. cdCurrent is the seconds left; Update counts it
    /// down and keeps it at 0 or above.
    /// </summary>
    private float cd;
    private float cdCurrent;

    public GameObject infoUI;
    private Vector3 positionBase = Vector3.zero;

    void Start()
    {
        iconImage.GetComponent<HDButton>().onClick.AddListener(delegate ()
        {
            if (has)
            {
                TryDoSkill();
            }
            else
            {
                // Clicking a locked skill behaves like a long touch and opens its info card.
                iconImage.GetComponent<HDButton>().onLongTouch.Invoke();
            }
        });
        iconImage.GetComponent<HDButton>().onLongTouch.AddListener(delegate ()
        {
            // Calls mainUI.hideSkillsInfo with this type, then rebuilds the card's text and
            // position before showing it.
            GlobalController.mainUI.hideSkillsInfo(type);
            UpdateSkillInfo();
            infoUI.GetComponent<InfoUI>().show();
        });
    }

    /// <summary>
    /// Recomputes the seconds left as cd minus the elapsed seconds rounded up. Example: cd 60, used
    /// 10.2 s ago, gives 60 - 11 = 49. The result replaces cdCurrent only when forced or when it
    /// exceeds cdCurrent by more than one second, so small differences from the frame countdown are
    /// ignored.
    /// </summary>
    public void UpdateCD(bool _force = false)
    {
        if (!has)
            return;

        int cdTime = 0;
        var timeNow = GlobalGame.TimeNow();
        var time = GlobalData.skillTimeDic[type];
        cd = GameConfig.skillConfigDic[type].cd;
        cdTime = (int)cd - Mathf.CeilToInt(timeNow - time);
        if (_force || cdTime > cdCurrent + 1)
        {
            cdCurrent = cdTime;
        }
    }

    void Update()
    {
        if (!GlobalGame.isPlaying)
            return;

        // Skills are usable when nothing is loading, or at progress step 5. FastTime is also
        // blocked during boss status and in random rooms that are not Normal.
        bool isDoSkillAble = (GlobalGame.loading == GlobalGame.LoadType.Not || GlobalData.user.Progress == 5);
        if (GlobalGame.isBoss != GlobalGame.BossStatusType.Not)
        {
            if (type == GlobalConfig.SkillType.FastTime)
            {
                isDoSkillAble = false;
            }
        }
        if(RoomManager.randomRoom != null && RoomManager.randomRoom.Type != (int)GlobalConfig.MapType.Normal)
        {
            if (type == GlobalConfig.SkillType.FastTime)
            {
                isDoSkillAble = false;
            }
        }
        if (isDoSkillAble)
        {
            // Beyond that, a skill is usable only when no skill is running and the player is
            // neither winning nor digging.
            isDoSkillAble = (GlobalGame.skill == GlobalConfig.SkillType.All);
            if(isDoSkillAble)
            {
                if (GlobalController.isLoad && GlobalController.main.player != null)
                    isDoSkillAble = GlobalController.main.player.status != MinerInfo.MinerStatus.Win && GlobalController.main.player.status != MinerInfo.MinerStatus.Dig;
            }
        }

        // Counts down by frame time and clamps at 0; a cooldown is running while cdCurrent is
        // nonzero. The fill is cdCurrent / cd, so 15 of 60 seconds left gives 0.25.
        cdCurrent -= Time.deltaTime;
        if (cdCurrent < 0)
            cdCurrent = 0;

        bool isCDing = (cdCurrent != 0);
        CDImage.SetActive(isCDing);
        CDText.SetActive(isCDing);
        if (isCDing)
        {
            CDImage.GetComponent<Image>().fillAmount = cdCurrent / cd;
            CDText.GetComponent<Text>().text = GlobalGame.TimestampToStringCD(cdCurrent);
        }

        if (isDoSkillAble)
        {
            isDoSkillAble = !isCDing;
        }

        // A skill that is not owned shows the cooldown image full, whatever its timer says.
        has = GlobalGame.hasSkill(type);
        lockImage.SetActive(!has);
        if (!has)
        {
            CDImage.SetActive(true);
            CDImage.GetComponent<Image>().fillAmount = 1;
        }

        nameText.GetComponent<Text>().color = has ? Color.white : GameConfig.disableColor;
    }

    /// <summary>
    /// Returns while loading (except at progress 5), during cooldown, with no player, while another
    /// skill runs, or for FastTime in a Boss room.
    /// </summary>
    void TryDoSkill()
    {
        if (GlobalGame.loading != GlobalGame.LoadType.Not && GlobalData.user.Progress != 5)
            return;

        if (cdCurrent != 0)
            return;

        if (GlobalController.main.player == null)
            return;

        if (GlobalGame.skill != GlobalConfig.SkillType.All)
            return;

        if (RoomManager.randomRoom.Type == (int)GlobalConfig.MapType.Boss && type == GlobalConfig.SkillType.FastTime)
            return;

        StartCoroutine(DoSkill());
    }

    IEnumerator DoSkill()
    {
        // Saves the player's status before the skill, plays the skill on the player, and sets
        // GlobalGame.skill so other buttons' TryDoSkill calls refuse.
        GlobalGame.statusBefore = GlobalController.main.player.status;
        Debug.Log("技能释放前状态：" + GlobalGame.statusBefore);
        if (GlobalController.isLoad && GlobalController.main.player != null)
        {
            GlobalController.main.player.doSkill(type);
        }
        GlobalGame.skill = type;
        GlobalGame.skillData = null;

        UseSkillResp respData = null;
        // Yields on the request; the callback stores the response for the checks below.
        yield return UseSkillModel.Request(type, delegate (UseSkillResp resp)
        {
            respData = resp;
        });
        // Code 0 means success. Each response case records the server timestamp as the skill's
        // last use and puts its payload in skillData. Dig stores a gold value, Craze stores a
        // craze buff, and FastTime stores a RewardInfo copied from the response fields.
        if(respData.Br.Code == 0)
        {
            switch(respData.DataCase)
            {
                case UseSkillResp.DataOneofCase.DigResp:
                    GlobalData.skillTimeDic[GlobalConfig.SkillType.Dig] = respData.Timestamp;

                    ValuePower goldGot = new ValuePower(respData.DigResp.Value, respData.DigResp.Power);
                    GlobalGame.skillData = goldGot;
                    Debug.Log("挖掘技能释放成功:" + goldGot + "\n" + respData.Timestamp);
                    break;
                case UseSkillResp.DataOneofCase.CrazeResp:
                    GlobalData.skillTimeDic[GlobalConfig.SkillType.Craze] = respData.Timestamp;

                    GlobalGame.skillData = GlobalGame.BuffCraze();
                    Debug.Log("鼓舞技能释放成功:");
                    break;
                case UseSkillResp.DataOneofCase.FastTimeResp:
                    GlobalData.skillTimeDic[GlobalConfig.SkillType.FastTime] = respData.Timestamp;

                    RewardInfo reward = new RewardInfo();
                    reward.caveCount = respData.FastTimeResp.MagicCaveNum;
                    reward.chestSell = respData.FastTimeResp.SoldChestCnt;
                    reward.minerSell = respData.FastTimeResp.SoldMinerCnt;
                    reward.diamond = respData.FastTimeResp.Diamond;
                    reward.gold = new ValuePower(respData.FastTimeResp.GoldValue, respData.FastTimeResp.GoldPower);
                    reward.chests = new List<ChestData>();
                    foreach (ChestData chest in respData.FastTimeResp.Chests)
                    {
                        reward.chests.Add(chest);
                    }
                    reward.miners = new List<MinerData>();
                    foreach (MinerData miner in respData.FastTimeResp.Miners)
                    {
                        reward.miners.Add(miner);
                    }
                    GlobalGame.skillData = reward;
                    break;
            }

            Umeng.Analytics.Event("mSkill", type.ToString());
            // Starts the full local cooldown right away, before the effect plays.
            cd = GameConfig.skillConfigDic[type].cd;
            cdCurrent = cd;
            switch (respData.DataCase)
            {
                case UseSkillResp.DataOneofCase.DigResp:
                    // Dig waits two thirds of the current weapon's dig wait (a 1.5 s dig wait
                    // gives 1 s), then waits until isDoSkillAble allows Dig.
                    float time = 0.6666666f * GameConfig.minerDigWaitDic[(GlobalConfig.MinerType)GlobalData.user.Weapon];
                    yield return new WaitForSeconds(time);
                    while (!GlobalGame.isDoSkillAble(GlobalConfig.SkillType.Dig))
                    {
                        yield return null;
                    }
                    if (GlobalController.isLoad && GlobalController.main.player != null)
                    {
                        // The effect applies only while a skill is still set and skillData exists.
                        // Otherwise the player is just released with doSkillOver.
                        if (GlobalGame.skill != GlobalConfig.SkillType.All && GlobalGame.skillData != null)
                        {
                            // The target cell is the neighbour on the side the miner faces: a
                            // flipped skeleton means right, otherwise left. With no neighbour on
                            // that side, the player's own point is used.
                            PointInfo faceP = GlobalController.main.player.point;
                            //按照矿工左右朝向进行挖矿
                            if (GlobalController.main.player.gameObject.GetComponent<Spine.Unity.SkeletonAnimation>().skeleton.FindBone("root").Skeleton.FlipX)
                            {
                                if (GlobalController.main.player.point.aroundList.ContainsKey(GlobalConfig.DirectType.Right))
                                {
                                    faceP = GlobalController.main.player.point.aroundList[GlobalConfig.DirectType.Right];
                                }
                            }
                            else
                            {
                                if (GlobalController.main.player.point.aroundList.ContainsKey(GlobalConfig.DirectType.Left))
                                {
                                    faceP = GlobalController.main.player.point.aroundList[GlobalConfig.DirectType.Left];
                                }
                            }
                            GlobalGame.DestoryMineGold(faceP, (ValuePower)GlobalGame.skillData, 5, true, false);
                            GlobalAudio.playSound(GlobalAudio.SoundType.SoundType_Dig);

                            // The first successful dig moves tutorial progress to 6, ends the
                            // guide and refreshes the bag buttons.
                            if (GlobalData.user.Progress < 6)
                            {
                                GlobalData.user.Progress = 6;
                                GlobalGame.isGuide = false;
                                GlobalController.bagsUI.SetActiveBTs();
                            }
                        }
                        GlobalController.main.player.doSkillOver();
                    }
                    break;
                case UseSkillResp.DataOneofCase.CrazeResp:
                    GlobalAudio.playSound(GlobalAudio.SoundType.SoundType_Craze);
                    // Craze waits one second and then until Craze is allowed before adding the
                    // buff; FastTime below follows the same pattern before entering fast time.
                    yield return new WaitForSeconds(1.0f);
                    while (!GlobalGame.isDoSkillAble(GlobalConfig.SkillType.Craze))
                    {
                        yield return null;
                    }
                    if (GlobalController.isLoad && GlobalController.main.player != null)
                    {
                        if (GlobalGame.skill != GlobalConfig.SkillType.All && GlobalGame.skillData != null)
                        {
                            GlobalGame.BuffAdd((BuffData)GlobalGame.skillData);
                        }
                        GlobalController.main.player.doSkillOver();
                    }
                    break;
                case UseSkillResp.DataOneofCase.FastTimeResp:
                    yield return new WaitForSeconds(1.0f);
                    while (!GlobalGame.isDoSkillAble(GlobalConfig.SkillType.FastTime))
                    {
                        yield return null;
                    }
                    if (GlobalController.isLoad && GlobalController.main.player != null)
                    {
                        if (GlobalGame.skill != GlobalConfig.SkillType.All && GlobalGame.skillData != null)
                        {
                            GlobalGame.GotoFastTime();
                        }
                        GlobalController.main.player.doSkillOver();
                    }
                    break;
            }
        }
        else
        {
            // On failure the server timestamp is still stored and the cooldown is recomputed with
            // force so it follows server time. The skill flag and data are then cleared before the
            // player is released.
            Debug.LogError("释放技能失败:" + type);
            switch (respData.DataCase)
            {
                case UseSkillResp.DataOneofCase.DigResp:
                    GlobalData.skillTimeDic[GlobalConfig.SkillType.Dig] = respData.Timestamp;
                    break;
                case UseSkillResp.DataOneofCase.CrazeResp:
                    GlobalData.skillTimeDic[GlobalConfig.SkillType.Craze] = respData.Timestamp;
                    break;
                case UseSkillResp.DataOneofCase.FastTimeResp:
                    GlobalData.skillTimeDic[GlobalConfig.SkillType.FastTime] = respData.Timestamp;
                    break;
            }
            UpdateCD(true);
            GlobalGame.skill = GlobalConfig.SkillType.All;
            GlobalGame.skillData = null;
            if (GlobalController.isLoad && GlobalController.main.player != null)
            {
                GlobalController.main.player.doSkillOver();
            }
        }
    }

    /// <summary>
    /// Loads the icon from "Prefabs/ui_skill" plus the type number into both the icon and the
    /// cooldown image. It sets cdCurrent to last use + cd - now, which may be negative until Update
    /// clamps it; used at 1000 with cd 60 and now 1030 gives 30 seconds. Each call instantiates a
    /// new info card under mainUI.
    /// </summary>
    public void Build(GlobalConfig.SkillType _type)
    {
        type = _type;
        CDImage.GetComponent<Image>().sprite = iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/ui_skill" + (int)_type) as GameObject).GetComponent<SpriteRenderer>().sprite;
        
        cd = GameConfig.skillConfigDic[type].cd;
        var time = GlobalData.skillTimeDic[type];
        var timeNowT = GlobalGame.TimeNow();
        cdCurrent = time + cd - timeNowT;

        nameText.GetComponent<Text>().text = GlobalCSV.Translate(type.ToString());

        infoUI = Instantiate(GlobalController.infoUI);
        infoUI.transform.SetParent(GlobalController.mainUI.transform);
        infoUI.transform.localScale = Vector3.one;
        infoUI.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(infoUI.GetComponent<RectTransform>().anchoredPosition3D.x, infoUI.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
        infoUI.SetActive(false);

        // Runs Update once so the lock and cooldown display are correct immediately.
        Update();
    }

    void UpdateSkillInfo()
    {
        //拼接技能介绍文本
        if (type == GlobalConfig.SkillType.FastTime)
        {
            // FastTime's value is shown as minutes text, while other skills pass the number
            // directly; both are multiplied by the CoreHorn core multiplier.
            infoUI.GetComponent<InfoUI>().Build(GlobalCSV.Translate(type.ToString()) + "\n"
                                                + string.Format(GlobalCSV.Translate("SkillUnlock"), GameConfig.skillConfigDic[type].unlockLevel) + "\n\n"
                                                + string.Format(GlobalCSV.Translate("Skill" + type.ToString() + "1"), GlobalGame.TimestampToStringMin((int)((GameConfig.skillConfigDic[type].value) * GlobalGame.valueWithCoreType(GlobalConfig.CoreType.CoreHorn, true, true)))) + "\n"
                                                + GlobalCSV.Translate("Skill" + type.ToString() + "2"),
            new Vector2(400, 0), 30);
        }
        else
        {
            infoUI.GetComponent<InfoUI>().Build(GlobalCSV.Translate(type.ToString()) + "\n"
                                                + string.Format(GlobalCSV.Translate("SkillUnlock"), GameConfig.skillConfigDic[type].unlockLevel) + "\n\n"
                                                + string.Format(GlobalCSV.Translate("Skill" + type.ToString() + "1"), (GameConfig.skillConfigDic[type].value) * GlobalGame.valueWithCoreType(GlobalConfig.CoreType.CoreHorn, true, true)) + "\n"
                                                + GlobalCSV.Translate("Skill" + type.ToString() + "2"),
            new Vector2(400, 0),30);
        }

        //定位infocard的位置
        Vector3 pBase = GlobalStatic.positionBase(this.gameObject.GetComponent<RectTransform>());
        // Places the card at this button's base position, raised by half the button height, then
        // calls CheckRect on it.
        float y1 = pBase.y + this.gameObject.GetComponent<RectTransform>().sizeDelta.y / 2;
        infoUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(pBase.x, y1);
        infoUI.GetComponent<InfoUI>().CheckRect();
    }
}
