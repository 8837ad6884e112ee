/*
 * Holds one miner on the map: a Spine-animated GameObject with its grid point, world position,
 * path and attack target. The constructor picks a prefab, BuildData sets speeds, range and scale,
 * and BuildSkin applies the current layer style's skin. Each frame Update runs a small state
 * machine. Walk moves along road and calls CheckNextPoint near the path end, which may switch to
 * Attack; Attack lands hits at set fractions of the attack interval. The stone level lives in
 * stoneValue and shows through slot alpha and animation speed.
 */
using Spine.Unity;
using UnityEngine;
using System.Collections.Generic;


public partial class MinerInfo
{
    public enum MinerStatus
    {
        Stand,              // 站立
        Walk,               // 行走

        Attack,             // 攻击1
        Attack2,            // 攻击2

        Dig,                // 挖掘

        Win,                // 胜利

        /// <summary>
        /// Mining shares Stand's value, so code handling Stand also handles Mining.
        /// </summary>
        Mining = Stand,     // 挖矿 (释放技能前的默认状态: 同站立, 重新寻找矿石)
    }

    public enum StoneType
    {
        Force,      // 强制更改
        Max,        // 缓慢变化
        Add,        // 叠加石化
    }

    #region publicData
    public GameObject       gameObject;             // 对象
    public PointInfo        point;                  // 坐标
    public Vector2          position;               // 世界坐标（用世界坐标部分移动速度非常慢的情况下   会肉眼可见的漂移）

    /// <summary>
    /// Stored in reverse: the last element is the next point to step onto, and element 0 is the end
    /// of the path.
    /// </summary>
    List<PointInfo>         road;
    PointInfo               attackAim;              // 攻击的对象

    public MinerStatus  status;                 // 当前状态
    public MinerDataNew       data;                   // 码农数据
    GlobalConfig.MinerType  type;

    float                   attack = 100;           // 攻击
    float                   walkSpeed = 10;         // 行走速度
    float                   attackSpeed = 10;       // 攻击速度
    float                   attackSpeedDuration;    // 攻击间隔时间  3.3333333 / attackSpeed
    float                   attackSpeedCurrent;     // 攻击间隔计时
    /// <summary>
    /// Fractions of attackSpeedDuration at which a hit lands, looked up by type in BuildData.
    /// </summary>
    List<float> attackSpeedOffsetList = new List<float>();      // 攻击偏移数值列表
    float                   attackRange;            // 攻击范围

    float                   crazeValue = 1;
    float                   scaleBase = 1;

    public bool             stoneNow;               // 是否被石化 结算用
    /// <summary>
    /// 1 means not stoned; stoneMiner sets it to 1 minus the stone amount. Stand, win and
    /// Death-type walk animations play at speeds scaled by it.
    /// </summary>
    public float            stoneValue = 1;         // 生成的石化js值               0.0 - 1.0
    public int              roadNull;               // 无法移动 次数！
    public int              trollCount;             // 捣蛋着拿当前目标的计数
    PointInfo               trollAttackLast;        // 捣蛋着攻击过的目标
    #endregion

    /// <summary>
    /// A Type value of 0 loads the prefab named after the user's weapon, and any other type loads
    /// its own numbered prefab. type is resolved before BuildData because the offset list is looked
    /// up by it, and the skin is forced on the new object.
    /// </summary>
    public MinerInfo(PointInfo p, MinerDataNew d)
    {
        // 构建矿工对象
        GameObject mine = null;
        if (d.Type == 0)
        {
            mine = GlobalResources.resourceForKey("Prefabs/miner_" + GlobalData.user.Weapon) as GameObject;
        }
        else
        {
            mine = GlobalResources.resourceForKey("Prefabs/miner_" + (int)d.Type) as GameObject;
        }

        gameObject = GameObject.Instantiate(mine);

        point = p;
        position = p.position();

        data = d;                                                   // 根据码农数据隐射该码农属性

        type = data.Type;

        if (type == GlobalConfig.MinerType.Player)                  // 店员是武器样式
        {
            type = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }

        BuildData();
        BuildSkin(true);
    }

    #region skill
    /// <summary>
    /// Drops the current path; Dig then plays the dig animation, and every other skill only plays
    /// Win.
    /// </summary>
    public void doSkill(GlobalConfig.SkillType _skill)
    {
        if (road != null)
        {
            road.Clear();
        }

        switch (_skill)
        {
            case GlobalConfig.SkillType.Dig:                            // 钻地    - 钻！
                {
                    changeStatus(MinerStatus.Dig);
                }
                break;

            case GlobalConfig.SkillType.Craze:                          // 狂暴    - 光
                {
                    changeStatus(MinerStatus.Win);       // 只展示 不操作
                }
                break;

            default:
                {
                    changeStatus(MinerStatus.Win);       // 只展示 不操作
                }
                break;
        }
    }

    /// <summary>
    /// Restores the status stored in GlobalGame.statusBefore and resets the global skill to All
    /// with no skill data.
    /// </summary>
    public void doSkillOver()
    {
        changeStatus(GlobalGame.statusBefore);
        GlobalGame.skill = GlobalConfig.SkillType.All;
        GlobalGame.skillData = null;
    }
    #endregion

    /// <summary>
    /// Returns early on the same status so an animation already running is not restarted.
    /// </summary>
    public void changeStatus(MinerStatus s)      // 当状态发生改变时
    {
        if (status == s)
        {
            return;
        }

        status = s;

        changeStatusAnimation(s);
    }

    /// <summary>
    /// Picks the clip from the status field. Attack clips run at attackSpeed and dig at a fixed 5,
    /// while stand, win and Death-type walk slow down as stoneValue falls.
    /// </summary>
    public void changeStatusAnimation(MinerStatus s)
    {
        if (gameObject == null)
        {
            return;
        }

        switch (status)
        {
            case MinerStatus.Attack:
                GlobalStatic.startAnimation(gameObject, "attack", attackSpeed);
                break;
            case MinerStatus.Attack2:
                GlobalStatic.startAnimation(gameObject, "attack2", attackSpeed);
                break;
            case MinerStatus.Stand:
                GlobalStatic.startAnimation(gameObject, "stand", stoneValue * 2);
                break;
            case MinerStatus.Walk:
                if (type == GlobalConfig.MinerType.Death)
                {
                    GlobalStatic.startAnimation(gameObject, "walk", stoneValue * 3);
                }
                else
                {
                    GlobalStatic.startAnimation(gameObject, "walk", walkSpeed);
                }
                break;
            case MinerStatus.Dig:
                GlobalStatic.startAnimation(gameObject, "dig", 5);
                break;
            case MinerStatus.Win:
                GlobalStatic.startAnimation(gameObject, "win", stoneValue * 2);
                break;
        }
    }

    /// <summary>
    /// After the shared update, the camera aim is set to this miner's GameObject position.
    /// </summary>
    public void UpdatePlayer(float dt)
    {
        UpdateMiner(dt, true);

        GlobalController.mainCamera.SetAimPosition((Vector2)gameObject.transform.position);
    }

    /// <summary>
    /// After the status step, the GameObject moves to position and sorts by its layer plus 8, with
    /// Death type always at -1. A Walk step that hands leftover time to a nested call returns
    /// before this.
    /// </summary>
    public void Update(float dt)             // 状态机
    {
        switch (status)
        {
            case MinerStatus.Stand:
                {

                }
                break;

            case MinerStatus.Attack:
            case MinerStatus.Attack2:
                {
                    // A missing or no longer attackable target ends the attack.
                    if (attackAim == null)
                    {
                        changeStatus(MinerStatus.Stand);
                        break;
                    }

                    else if (!attackAim.isAttack)
                    {
                        changeStatus(MinerStatus.Stand);
                        break;
                    }

                    attackSpeedCurrent += dt;

                    // Each offset marks one hit, fired in the frame where the timer first crosses
                    // offset times duration. For example, duration 0.333 and offset 0.5 give a hit
                    // as the timer passes about 0.167; the dt check stops one crossing from firing
                    // twice.
                    foreach (float value in attackSpeedOffsetList)
                    {
                        if (attackSpeedCurrent >= value * attackSpeedDuration && attackSpeedCurrent - dt < value * attackSpeedDuration)
                        {
                            if (attackAim == null)
                            {
                                break;
                            }

                            PointInfo aim = attackAim;

                            // 巨人连锁挖掘周边值不高于自身的方块
                            if (type == GlobalConfig.MinerType.Giant)
                            {
                                // Giants flood outward from the target through aroundList, hitting
                                // each attackable neighbor whose WeightValueGiant is at most the
                                // miner's star value plus 1; points over that limit are neither
                                // hit nor expanded. listDone and list keep any point from being
                                // queued twice, and chained hits pass true while the main hit
                                // passes false.
                                List<PointInfo> list = new List<PointInfo>();
                                list.Add(aim);

                                List<PointInfo> listDone = new List<PointInfo>();
                                while (list.Count > 0)
                                {
                                    PointInfo pAround = list[0];
                                    list.Remove(pAround);
                                    listDone.Add(pAround);

                                    foreach (PointInfo p in pAround.aroundList.Values)
                                    {
                                        if (p.WeightValueGiant(aim) > GlobalGame.minerValueStarWithMinerData(data) + 1)
                                        {
                                            continue;
                                        }

                                        if (listDone.Contains(p) || list.Contains(p))
                                        {
                                            continue;
                                        }

                                        if (p.isAttack)
                                        {
                                            p.AttackMine(this, true);
                                        }
                                        list.Add(p);
                                    }
                                }
                            }

                            // A true result means the target died, so the path and target are
                            // dropped.
                            if (attackAim.AttackMine(this, false))    // 攻击目标死亡
                            {
                                if (road != null)
                                {
                                    road.Clear();
                                }
                                attackAim = null;
                            }

                            // Trolls count every hit; CheckNextPoint resets the count when the
                            // target changes.
                            if (type == GlobalConfig.MinerType.Troll)// 捣蛋者爱挖特定的东西
                            {
                                trollCount++;
                            }
                        }
                    }
                   


                    // 攻击持续时间
                    if (attackSpeedCurrent >= attackSpeedDuration)
                    {
                        // When the interval ends and a target is left, the timer restarts for
                        // another swing.
                        if (attackAim != null)
                        {
                            changeStatusToAttack();
                        }
                    }
                }
                break;

            case MinerStatus.Walk:
                {
                    bool reslove = true;
                    // 线路
                    if (road == null)        // 1、测试发现 road非常罕见的为空！
                    {
                        reslove = false;
                        changeStatus(MinerStatus.Stand);
                    }
                    else if(road.Count <= 0) // 2、road.count非常罕见的为0！
                    {
                        reslove = false;
                        changeStatus(MinerStatus.Stand);
                    }

                    if (reslove)
                    {
                        // Distance to cover this frame; for example, walkSpeed 10 and dt 0.1 give
                        // 1 world unit.
                        float length = walkSpeed * dt;
                        PointInfo target = road[road.Count - 1];

                        // 左右变化
                        if(target != point)
                        {
                            // Faces the next point. If it is in the same column, faces the path
                            // end instead, unless that is also in the same column.
                            if (target.x < point.x)
                            {
                                gameObject.GetComponent<SkeletonAnimation>().skeleton.FindBone("root").Skeleton.FlipX = false;
                            }
                            else if (target.x > point.x)
                            {
                                gameObject.GetComponent<SkeletonAnimation>().skeleton.FindBone("root").Skeleton.FlipX = true;
                            }
                            else if(road[0].x != point.x)           // 有的时候 下一格虽然是停止格子 但是只停一格 不至于转向
                            {
                                gameObject.GetComponent<SkeletonAnimation>().skeleton.FindBone("root").Skeleton.FlipX = road[0].x > point.x;
                            }
                        }
                        
                        float offset = GlobalMath.getDistanceBetweenPoint(target.position(), position);

                        // The next point is reached this frame: snap to it, pop it from road and
                        // make it the current point.
                        if (offset < length)        // 当前移动格子长度大于本帧移动范围    移动到该格子
                        {
                            // 人物移动
                            if (data.Type == GlobalConfig.MinerType.Player)
                            {
                                RoomManager.CheckDynamic();
                            }

                            position = target.position();
                            road.Remove(target);
                            point = target;

                            if (road.Count == 0)    // 路走完
                            {
                                changeStatus(MinerStatus.Stand);
                            }
                            else if (road.Count == 1)
                            {
                                // With one point left, that point decides whether to attack or
                                // stop.
                                PointInfo pLast = road[0];
                                CheckNextPoint(pLast);
                            }
                            else
                            {
                                // Otherwise the leftover time is passed on: length 1 and offset
                                // 0.4 leave 0.6 units, which at walkSpeed 10 is 0.06 seconds. If
                                // the path end is Ground the miner stands and runs UpdateMiner
                                // with that time; otherwise Update keeps walking recursively.
                                if (road[0].type == GlobalConfig.PointType.Ground)
                                {
                                    changeStatus(MinerStatus.Stand);
                                    UpdateMiner((length - offset) / walkSpeed, false);
                                    return;
                                }
                                else
                                {
                                    Update((length - offset) / walkSpeed);
                                    return;
                                }
                            }
                        }
                        else                     // 当前移动格子长度小于本帧移动范围    动态移动坐标位置
                        {
                            // Otherwise moves length units toward the next point. A ranged miner
                            // checks the path end as soon as it is within attackRange, so it can
                            // attack from a distance.
                            position = GlobalMath.getPointBetweenPointsWithLength(position, target.position(), length);

                            // 远程判断
                            if (attackRange != 0 && GlobalMath.getDistanceBetweenPoint(road[0].position(), position) <= attackRange)
                            {
                                CheckNextPoint(road[0]);
                            }
                        }
                    }
                }
                break;

            default:
                {
                }
                break;
        }

        gameObject.transform.position = position;
        gameObject.GetComponent<MeshRenderer>().sortingOrder = type != GlobalConfig.MinerType.Death ? PointInfo.layer(position) + 8 : -1;
    }

    void changeStatusToAttack()
    {
        if (attackAim == null)
        {
            changeStatus(MinerStatus.Stand);
            return;
        }

        // The interval shrinks as attackSpeed grows; for example, attackSpeed 10 gives about 0.333
        // seconds.
        attackSpeedDuration = 3.3333333f / attackSpeed;
        attackSpeedCurrent = 0;

        changeStatus(MinerStatus.Attack);
    }

    /// <summary>
    /// Attackable point types become the target, clear the path and start the attack. Stair and
    /// PortalEnter leave the state unchanged, and any other type clears the path and stands.
    /// </summary>
    void CheckNextPoint(PointInfo pLast)            // 查看即将到达的格子 来判断是否改变 状态
    {
        // 为了不引起两端表现不同 暂时引用石化中式样的转向效果
        if (pLast.x != point.x)
        {
            gameObject.GetComponent<SkeletonAnimation>().skeleton.FindBone("root").Skeleton.FlipX = pLast.x > point.x;
        }

        switch (pLast.type)
        {
            case GlobalConfig.PointType.Mine:                                                   //  会攻击
            case GlobalConfig.PointType.Miner:
            case GlobalConfig.PointType.Chest:
            case GlobalConfig.PointType.Piece:
            case GlobalConfig.PointType.BOSS:
            case GlobalConfig.PointType.StatueAttack:
            case GlobalConfig.PointType.GreedyAttack:
                {
                    attackAim = pLast;

                    // The troll count keeps running only when the new target is the same point, or
                    // shares a non-null chestParent with the last one; so hitting two tiles of one
                    // chest keeps counting, and any other change resets it.
                    if (type == GlobalConfig.MinerType.Troll)  // 当前挖掘目标相等时 重置计数！
                    {
                        if (trollAttackLast == null)
                        {
                            trollCount = 0;
                        }
                        else if (trollAttackLast.chestParent == null && attackAim.chestParent == null)
                        {
                            if (trollAttackLast != attackAim)
                            {
                                trollCount = 0;
                            }
                        }
                        else if (trollAttackLast.chestParent != attackAim.chestParent)
                        {
                            trollCount = 0;
                        }

                        trollAttackLast = attackAim;
                    }

                    if (road != null)
                    {
                        road.Clear();
                    }
                    changeStatusToAttack();
                }
                break;
            case GlobalConfig.PointType.Stair:                                                  // 即将到达楼梯 或 传送门入口时
            case GlobalConfig.PointType.PortalEnter:
                {
                }
                break;
            default:
                {
                    if (road != null)
                    {
                        road.Clear();
                    }
                    changeStatus(MinerStatus.Stand);
                }
                break;
        }
    }

    /// <summary>
    /// Frees the target's isAimed mark and empties the path; the GameObject is destroyed only when
    /// asked, so Build can reuse miners by passing false.
    /// </summary>
    public void Clear(bool _destroyObj)                                      // 切换场景时调用清除
    {
        if (attackAim != null)
        {
            attackAim.isAimed = false;
            attackAim = null;
        }

        if (road != null)
        {
            road.Clear();
        }

        if (_destroyObj)
        {
            GameObject.Destroy(gameObject);
        }
    }

    #region stone

    /// <summary>
    /// makeStone is a stone amount from 0 to 1, and the current level is 1 - stoneValue. Force uses
    /// it as given, Max keeps the larger of it and the current level, and Add adds the current
    /// level; the result is clamped to 0..1. For example, stoneValue 0.6 with Add 0.3 gives 0.7, so
    /// stoneValue becomes 0.3.
    /// </summary>
    public void stoneMiner(float makeStone = 0, bool hasParticle = false, StoneType st = StoneType.Force)
    {
        switch (st)
        {
            case StoneType.Max:
                makeStone = Mathf.Max(makeStone, 1 - stoneValue);
                break;
            case StoneType.Add:
                makeStone = makeStone + (1 - stoneValue);
                break;
        }

        if (makeStone < 0)
        {
            makeStone = 0;
        }
        else if (makeStone > 1)
        {
            makeStone = 1;
        }

        GlobalConfig.StyleType styleNow = GlobalGame.styleWithLayer(0);
        string id = GlobalGame.styleEndString(styleNow);

        // Slots whose names end in the current style's suffix get an alpha equal to the stone
        // amount, so they fade in as the miner turns to stone.
        foreach (Spine.Slot slot in gameObject.GetComponent<SkeletonAnimation>().skeleton.Slots)        // 改变带后缀部件的透明度
        {
            if (slot.Data.Name.EndsWith(id))
            {
                slot.SetColor(new Color(1, 1, 1, makeStone));
            }
        }

        // The particle color uses the stone level from before this call, since stoneValue is only
        // updated afterwards; the particle draws one order above the miner.
        if (hasParticle && GlobalPrefs.Effect())                                                                            // 石化特效
        {
            GameObject pasrticle = GameObject.Instantiate((GlobalResources.resourceForKey("Prefabs/p" + styleNow) as GameObject));
            pasrticle.transform.position = new Vector3(position.x, position.y, 0);
            pasrticle.GetComponent<ParticleSystem>().startColor = new Color(1, 1, 1, 1 - stoneValue);
            pasrticle.GetComponent<ParticleSystemRenderer>().sortingOrder = gameObject.GetComponent<MeshRenderer>().sortingOrder + 1;
        }

        stoneValue = 1 - makeStone;
        
        // Replays the clip so its speed follows the new stoneValue.
        changeStatusAnimation(status);
    }
    #endregion

    #region weapon

    /// <summary>
    /// Only for Player-type miners: reloads data from GlobalData.me and reapplies the weapon.
    /// </summary>
    public void renewMe()
    {
        if (data.Type != GlobalConfig.MinerType.Player)
        {
            return;
        }

        data = GlobalData.me;

        exchangeWeapon();
    }

    /// <summary>
    /// Team miners only refresh walk speed, attack speed and range. Player-type miners take the
    /// user's weapon as type, swap in that weapon prefab's skeleton data, then rebuild stats and
    /// force a skin rebuild that reinitializes the skeleton.
    /// </summary>
    public void exchangeWeapon()
    {
        if (data.Type != GlobalConfig.MinerType.Player)         // 实际码农不用换 武器   
        {
            walkSpeed = GlobalGame.minerWalkSpeedWithMinerData(data);
            attackSpeed = GlobalGame.minerAttackSpeedWithMinerData(data);
            attackRange = GlobalGame.minerAttackRangeWithMinerData(data);
            changeStatusAnimation(status);
            return;
        }

        type = (GlobalConfig.MinerType)GlobalData.user.Weapon;

        GameObject mine = GlobalResources.resourceForKey("Prefabs/miner_" + GlobalData.user.Weapon) as GameObject;
        gameObject.GetComponent<SkeletonAnimation>().skeletonDataAsset = mine.GetComponent<SkeletonAnimation>().skeletonDataAsset;
        BuildData();
        BuildSkin(true);
    }
    #endregion

    /// <summary>
    /// Reads stats from the miner data; the offset lookup needs type set first. Scale is the base
    /// scale times the Craze buff value, so 1.2 and 2 give 2.4.
    /// </summary>
    void BuildData()
    {
        walkSpeed = GlobalGame.minerWalkSpeedWithMinerData(data);
        attackSpeed = GlobalGame.minerAttackSpeedWithMinerData(data);
        attackRange = GlobalGame.minerAttackRangeWithMinerData(data);

        attackSpeedOffsetList = GameConfig.minerAttackSpeedOffsetDic[type];

        crazeValue = GlobalGame.valueWithBuff(GlobalConfig.BuffType.Craze);                 // 狂暴 翻倍显示
        scaleBase = GlobalGame.minerScaleWithMinerData(data);

        gameObject.transform.localScale = new Vector3(scaleBase * crazeValue, scaleBase * crazeValue, 1);
    }

    /// <summary>
    /// Applies the current layer style's skin, skipped when it already matches unless forced.
    /// Initialize(true) rebuilds the skeleton, so stoneMiner with Max and 0 then reapplies the
    /// existing stone level to the new slots. The diamond slots get the quality color for team
    /// miners and a fixed color for the Player type.
    /// </summary>
    public void BuildSkin(bool force = false)
    {
        string skinName = GlobalGame.styleWithLayer(0).ToString();

        if (gameObject.GetComponent<SkeletonAnimation>().initialSkinName == skinName && force == false)     // 皮肤相同 且不强制构建
        {
            return;
        }

        // Attack2 is folded into Attack before the clip is replayed.
        if (status == MinerStatus.Attack2)
        {
            status = MinerStatus.Attack;
        }
        changeStatusAnimation(status);

        gameObject.GetComponent<SkeletonAnimation>().initialSkinName = skinName;
        gameObject.GetComponent<SkeletonAnimation>().Initialize(true);

        stoneMiner(0, false, StoneType.Max);

        Spine.Slot diamondSlot = gameObject.GetComponent<SkeletonAnimation>().skeleton.FindSlot("diamond");
        if (diamondSlot != null)
            diamondSlot.SetColor(data.Type != GlobalConfig.MinerType.Player ? GlobalGame.colorWithQuality(data.Quality) : GlobalMath.colorWithRGB(48, 209, 111));

        Spine.Slot diamondSlot_ = gameObject.GetComponent<SkeletonAnimation>().skeleton.FindSlot("diamond_");
        if (diamondSlot_ != null)
            diamondSlot_.SetColor(data.Type != GlobalConfig.MinerType.Player ? GlobalGame.colorWithQuality(data.Quality) : GlobalMath.colorWithRGB(48, 209, 111));



        // 动画事件回调
        gameObject.GetComponent<SkeletonAnimation>().state.Event += (state, trackIndex, e) => 
        {
            // Returns to Stand when the animation fires an event named win.
            if (e.Data.Name == "win")
            {
                changeStatus(MinerInfo.MinerStatus.Stand);
            }
        };
    }
}
