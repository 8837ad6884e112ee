/*
 * Holds the player's state as static fields that the screens read. Initialize resets everything
 * and pre-fills the keyed tables (chests and miners per quality, items and auto-sell per quality
 * above None, the weapon and trinket cores, three skills), so lookups by those keys find an entry.
 * Init calls it, then rebuilds the state from the server's PlayerData through the same Add and
 * Update helpers the game uses later. The miner, chest and team helpers keep the flat lists and
 * the per-quality tables in step, and each item added recomputes the user's item buffs.
 */
using System.Collections.Generic;

/// <summary>
/// The player's data as the screens read it: filled from the server's PlayerData at login and kept in
/// step by the game as replies come in.
/// </summary>
public static class GlobalData
{
    /// <summary>
    /// Null between Initialize and Init; the user helpers, UpdateLayer, AddItemBuffValue and
    /// UpdateCoreDate read it without a check, so they need Init first.
    /// </summary>
    public static UserData user;
    //队长, also in miners
    public static MinerDataNew me;
    //已雇佣
    public static List<MinerDataNew> miners;
    //待雇佣
    public static List<MinerDataNew> minersNone;
    //待雇佣 by type and quality (batch hire and sell)
    public static Dictionary<GlobalConfig.MinerType, Dictionary<GlobalConfig.QualityType, List<MinerDataNew>>> minersDic;
    /// <summary>
    /// Rebuilt by CheckMinersTeamCount with the size of each team, in teamList order.
    /// </summary>
    public static List<int> minersTeamCount;
    //indexed by team id
    public static List<TeamData> teamList;
    /// <summary>
    /// Newest first: AddChestData inserts at the front.
    /// </summary>
    public static List<ChestDataNew> chestsList;
    /// <summary>
    /// The same chests grouped by quality; Initialize creates keys None..Legendary only, so
    /// AddChestData needs a quality in that range.
    /// </summary>
    public static Dictionary<GlobalConfig.QualityType, List<ChestDataNew>> chestsDic;
    /// <summary>
    /// One ItemDataNew per type and quality holding its count; Initialize fills types 0..35 at
    /// Common..Legendary with zero, and AddItem creates any other pair on demand.
    /// </summary>
    public static Dictionary<GlobalConfig.ItemType, Dictionary<GlobalConfig.QualityType, ItemDataNew>> itemsDic;
    //every core type; Quality None when not found
    public static Dictionary<GlobalConfig.CoreType, CoreDataNew> coreDic;
    /// <summary>
    /// Set once any core arrives with a quality above None; only Initialize clears it.
    /// </summary>
    public static bool hasCore;
    public static List<BuffData> buffsList;
    /// <summary>
    /// Keyed Chest and Miner, then Common..Legendary; Init only overwrites IsAuto for pairs already
    /// present, so server entries for other keys are dropped.
    /// </summary>
    public static Dictionary<GlobalConfig.AutoType, Dictionary<GlobalConfig.QualityType, AutoData>> autoDic;
    //last use time of each skill
    public static Dictionary<GlobalConfig.SkillType, long> skillTimeDic;
    /// <summary>
    /// 0 means the daily reward can be taken now; otherwise it holds the server's next valid time.
    /// </summary>
    public static long dailyDate;
    public static List<GlobalConfig.DailyType> dailyList;
    public static long shareDate;
    //a cave event left open at the last exit
    public static GlobalConfig.EventType caveEvent;
    public static GlobalConfig.QualityType caveQuality;
    //true while a sync runs (Main waits)
    public static bool loading;
    /// <summary>
    /// Reset to the default struct: appearance None at 0, 0.
    /// </summary>
    public static GlobalConfig.PlayerAttackStruct playerAttack;

    #region 旧版本本地数据 (uploaded once by MigrateOldDataReq; nothing here reads an old save)
    /// <summary>
    /// Initialize clears these fields; nothing in this class sets them otherwise.
    /// </summary>
    public static bool oldExist;
    public static int oldProgress;
    public static int oldLayer;
    public static long oldDiamond;
    public static int oldDoubleDiamond;
    public static ValuePower oldGold;
    public static int oldCoreCount;
    public static bool oldGift;
    public static int oldCave;
    public static string oldPhone;
    public static List<Protocol.ChestData> oldChestDataList;
    public static List<Protocol.CoreData> oldCoreDataList;
    public static List<OldItemData> oldItemDataList;
    public static List<OldMinerData> oldMinerDataList;

    /// <summary>
    /// Raw int and string fields, not cast to the game's enums.
    /// </summary>
    public class OldMinerData
    {
        public int Type;
        public int Quality;
        public int Level;
        public int Star;
        public int Value;
        public int Status;
        public string Name;
    }

    public class OldItemData
    {
        public int Type;
        public Dictionary<GlobalConfig.QualityType, int> countDic;

        //counts by quality, ready to read
        public void Do()
        {
            // An existing dictionary is kept; only a missing one becomes empty, so readers need no
            // null check.
            if (countDic == null)
            {
                countDic = new Dictionary<GlobalConfig.QualityType, int>();
            }
        }
    }
    #endregion

    /// <summary>
    /// Item types 0..35; Initialize pre-creates entries for exactly these.
    /// </summary>
    const int itemTypeCount = 36;

    /// <summary>
    /// Empty data: no user yet, every type and quality present with nothing in it.
    /// </summary>
    public static void Initialize()
    {
        user = null;
        me = null;
        miners = new List<MinerDataNew>();
        minersNone = new List<MinerDataNew>();
        minersDic = new Dictionary<GlobalConfig.MinerType, Dictionary<GlobalConfig.QualityType, List<MinerDataNew>>>();
        minersTeamCount = new List<int>();
        teamList = new List<TeamData>();
        chestsList = new List<ChestDataNew>();
        chestsDic = new Dictionary<GlobalConfig.QualityType, List<ChestDataNew>>();
        itemsDic = new Dictionary<GlobalConfig.ItemType, Dictionary<GlobalConfig.QualityType, ItemDataNew>>();
        coreDic = new Dictionary<GlobalConfig.CoreType, CoreDataNew>();
        hasCore = false;
        buffsList = new List<BuffData>();
        autoDic = new Dictionary<GlobalConfig.AutoType, Dictionary<GlobalConfig.QualityType, AutoData>>();
        skillTimeDic = new Dictionary<GlobalConfig.SkillType, long>();
        dailyDate = 0;
        dailyList = new List<GlobalConfig.DailyType>();
        shareDate = 0;
        caveEvent = GlobalConfig.EventType.None;
        caveQuality = GlobalConfig.QualityType.None;
        loading = false;
        playerAttack = new GlobalConfig.PlayerAttackStruct();

        // Qualities None..Legendary, five passes; None gets chest and miner lists only.
        for (int q = (int)GlobalConfig.QualityType.None; q <= (int)GlobalConfig.QualityType.Legendary; q++)
        {
            GlobalConfig.QualityType quality = (GlobalConfig.QualityType)q;
            chestsDic[quality] = new List<ChestDataNew>();
            // Miner types Me..Troll (0..5), so minersDic has a list for each of the 6 × 5 type and
            // quality pairs.
            for (int t = (int)GlobalConfig.MinerType.Me; t <= (int)GlobalConfig.MinerType.Troll; t++)
            {
                // The inner table is created on the first quality pass and reused on the later
                // ones.
                if (!minersDic.ContainsKey((GlobalConfig.MinerType)t))
                {
                    minersDic[(GlobalConfig.MinerType)t] = new Dictionary<GlobalConfig.QualityType, List<MinerDataNew>>();
                }
                minersDic[(GlobalConfig.MinerType)t][quality] = new List<MinerDataNew>();
            }
            // Skipping None leaves each itemsDic type and each autoDic kind with four qualities.
            if (quality == GlobalConfig.QualityType.None)
            {
                continue;
            }
            for (int t = 0; t < itemTypeCount; t++)
            {
                // Zero counts, so a screen can index any type 0..35 at Common..Legendary before
                // any item arrives.
                ItemsOfType((GlobalConfig.ItemType)t)[quality] = new ItemDataNew((GlobalConfig.ItemType)t, 0, quality);
            }
            foreach (GlobalConfig.AutoType auto in new[] { GlobalConfig.AutoType.Chest, GlobalConfig.AutoType.Miner })
            {
                if (!autoDic.ContainsKey(auto))
                {
                    autoDic[auto] = new Dictionary<GlobalConfig.QualityType, AutoData>();
                }
                // IsAuto starts false, which stands when the server sends no auto-sell config.
                autoDic[auto][quality] = new AutoData { Type = auto, Quality = quality };
            }
        }
        // Walks 1..107 and skips 6..100, leaving 12 entries: CoreGold..CoreTroll and
        // CoreDiary..CoreHorn; WeaponNone gets none.
        for (int t = (int)GlobalConfig.CoreType.CoreGold; t <= (int)GlobalConfig.CoreType.CoreHorn; t++)
        {
            if (t > (int)GlobalConfig.CoreType.CoreTroll && t < (int)GlobalConfig.CoreType.CoreDiary)
            {
                continue;
            }
            coreDic[(GlobalConfig.CoreType)t] = new CoreDataNew { CoreType = t, Quality = GlobalConfig.QualityType.None };
        }
        // All (-1) is left out, so the table starts with Dig, Craze and FastTime at 0.
        foreach (GlobalConfig.SkillType skill in new[] { GlobalConfig.SkillType.Dig, GlobalConfig.SkillType.Craze, GlobalConfig.SkillType.FastTime })
        {
            skillTimeDic[skill] = 0;
        }

        oldExist = false;
        oldProgress = 0;
        oldLayer = 0;
        oldDiamond = 0;
        oldDoubleDiamond = 0;
        oldGold = new ValuePower(0);
        oldCoreCount = 0;
        oldGift = false;
        oldCave = 0;
        oldPhone = null;
        oldChestDataList = new List<Protocol.ChestData>();
        oldCoreDataList = new List<Protocol.CoreData>();
        oldItemDataList = new List<OldItemData>();
        oldMinerDataList = new List<OldMinerData>();
    }

    /// <summary>
    /// Returns the quality table for a type, creating an empty one first, so callers never meet a
    /// missing type.
    /// </summary>
    static Dictionary<GlobalConfig.QualityType, ItemDataNew> ItemsOfType(GlobalConfig.ItemType type)
    {
        if (!itemsDic.ContainsKey(type))
        {
            itemsDic[type] = new Dictionary<GlobalConfig.QualityType, ItemDataNew>();
        }
        return itemsDic[type];
    }

    /// <summary>
    /// Everything from the server's PlayerData (UserDataResp), replacing what was there.
    /// </summary>
    public static void Init(Protocol.PlayerData data)
    {
        // Without this reset the Add helpers below would append to lists left from an earlier
        // login.
        Initialize();
        // RateAble is the inverse of the server's reward-gotten flag.
        user = new UserData
        {
            Progress = data.CourseProgress,
            Diamond = data.Diamond,
            CoinValue = new ValuePower(data.GoldValue, data.GoldPower),
            CoreCount = data.CoreCount,
            ChestOpened = data.PieceNum,
            Event = data.MagicCaveNum,
            Gift = data.CanAutoBattle,
            RateAble = !data.IsRateRewardGotten,
            TeamIndex = data.ActiveTeam,
            Weapon = data.WeaponType,
            BuffDiamond = data.BuyDiamondMultiple,
            BuffItem = data.BuyBuffItem,
        };
        // Needs user set just above, since UpdateLayer writes into it.
        UpdateLayer(data.Layer);
        caveEvent = (GlobalConfig.EventType)data.MagicCaveEventType;
        caveQuality = (GlobalConfig.QualityType)data.MagicCaveQuality;

        // Existing miners go in with isNew false and so keep the server's order; a miner of type
        // Me also becomes me.
        foreach (Protocol.MinerData m in data.Miners)
        {
            AddMinerData(m, false);
        }
        // Runs after the miner loop because it reads me: one team slot plus one per
        // upgradeTeamCountList level the leader has reached, e.g. levels 10 and 20 with a level-15
        // leader give 2; without a leader it stays 1.
        user.TeamCount = 1;
        foreach (int level in GameConfig.upgradeTeamCountList)
        {
            if (me != null && me.Level >= level)
            {
                user.TeamCount++;
            }
        }

        // Sorts a copy by Id so teamList follows ascending ids whatever the server's order; equal
        // ids end in no set order.
        List<Protocol.TeamData> teams = new List<Protocol.TeamData>(data.Teams);
        teams.Sort((a, b) => a.Id.CompareTo(b.Id));
        foreach (Protocol.TeamData t in teams)
        {
            teamList.Add(new TeamData { Id = t.Id, TeamList = new List<int>(t.MinerIds) });
        }
        // minersTeamCount must be rebuilt whenever teamList changes.
        CheckMinersTeamCount();

        // Each chest goes to the front, so chestsList ends in the reverse order of data.Chests.
        foreach (Protocol.ChestData c in data.Chests)
        {
            AddChestData(c);
        }
        // AddItem sums counts, so two entries for one type and quality add up; each call also
        // recomputes the buffs from all items so far.
        foreach (Protocol.ItemInfo i in data.Items)
        {
            AddItem(new ItemDataNew((GlobalConfig.ItemType)i.ItemType, i.Num, (GlobalConfig.QualityType)i.Quality));
        }
        // Each core with a quality above None adds one to user.CoreOpened; a None core only
        // overwrites its entry.
        foreach (Protocol.CoreData c in data.CoreItems)
        {
            UpdateCoreDate((GlobalConfig.CoreType)c.CoreType, (GlobalConfig.QualityType)c.Quality);
        }
        // AutoSellConfig and SkillManager may be null; then Initialize's values stand: auto-sell
        // off, skill times 0.
        if (data.AutoSellConfig != null)
        {
            foreach (Protocol.AutoSell a in data.AutoSellConfig.Config)
            {
                GlobalConfig.AutoType type = (GlobalConfig.AutoType)a.FirstLevelType;
                GlobalConfig.QualityType quality = (GlobalConfig.QualityType)a.Quality;
                if (autoDic.ContainsKey(type) && autoDic[type].ContainsKey(quality))
                {
                    autoDic[type][quality].IsAuto = a.IsAutoSell;
                }
            }
        }
        if (data.SkillManager != null)
        {
            foreach (Protocol.SkillData s in data.SkillManager.Skills)
            {
                // Unlike autoDic, any skill type the server sends is written, adding keys beyond
                // the three pre-filled ones.
                skillTimeDic[(GlobalConfig.SkillType)s.SkillType] = s.LastUseTime;
            }
        }
        foreach (Protocol.BuffData b in data.Buffs)
        {
            AddBuff(new BuffData { Type = (GlobalConfig.BuffType)b.BuffType, Value = b.Value, Layer = b.Layer });
        }
    }

    /// <summary>
    /// The daily reward list and when it can be taken again (0: now).
    /// </summary>
    public static void InitDailyData(Protocol.LoginRewardListResp resp)
    {
        // NextValidTime counts only when the reward was already taken; otherwise 0 marks it open.
        dailyDate = resp.Gotten ? resp.NextValidTime : 0;
        // Rebuilt, not merged, on each response.
        dailyList = new List<GlobalConfig.DailyType>();
        foreach (int t in resp.DailyTypeList)
        {
            dailyList.Add((GlobalConfig.DailyType)t);
        }
    }

    //the server keeps the user; nothing is stored on the device
    public static void UpdateUser()
    {
    }

    #region user
    public static void UserAddDiamond(long count)
    {
        user.Diamond += count;
    }

    public static void UserAddDoubleDiamond()
    {
        user.DoubleDiamond++;
    }

    public static void UserAddCoin(ValuePower coin)
    {
        user.CoinValue += coin;
    }

    public static void UserAddProgress()
    {
        user.Progress++;
    }

    /// <summary>
    /// Sets the floor from the server's absolute layer: the difficulty and the floor within it.
    /// </summary>
    public static void UpdateLayer(int layerAll)
    {
        // Anything below 1 counts as the first floor of difficulty 0.
        if (layerAll < 1)
        {
            layerAll = 1;
        }
        // With an offset of 50, say, layer 120 gives Difficulty 119 / 50 = 2 and Layer 120 − 100 =
        // 20, while layer 100 gives 1 and 50, so Layer runs 1..offset and is never 0.
        user.Difficulty = (layerAll - 1) / GameConfig.difficultyLayerOffset;
        user.Layer = layerAll - user.Difficulty * GameConfig.difficultyLayerOffset;
    }
    #endregion

    #region miner
    /// <summary>
    /// Adds a miner from the server: to miners when hired, else to minersNone and minersDic. A new one
    /// goes first.
    /// </summary>
    public static MinerDataNew AddMinerData(Protocol.MinerData data, bool isNew)
    {
        MinerDataNew miner = new MinerDataNew
        {
            Id = data.Id,
            Name = data.Name,
            Type = (GlobalConfig.MinerType)data.Type,
            Quality = (GlobalConfig.QualityType)data.Quality,
            Level = data.Level,
            Star = data.Star,
            Value = data.Value,
            Status = data.Status,
        };
        // me is set besides the list insert below, not instead of it.
        if (miner.Type == GlobalConfig.MinerType.Me)
        {
            me = miner;
        }
        if (miner.Status)
        {
            // isNew puts the miner at index 0; otherwise it is appended.
            miners.Insert(isNew ? 0 : miners.Count, miner);
        }
        else
        {
            minersNone.Insert(isNew ? 0 : minersNone.Count, miner);
            // Only unhired miners go in minersDic; its type and quality must be keys Initialize
            // made (types 0..5, qualities 0..4).
            minersDic[miner.Type][miner.Quality].Add(miner);
        }
        return miner;
    }

    //雇佣: from minersNone to miners
    public static void HireMinerData(MinerDataNew miner)
    {
        // A null or already hired miner is ignored, so a repeated hire changes nothing.
        if (miner == null || miners.Contains(miner))
        {
            return;
        }
        minersNone.Remove(miner);
        // Removed from both pools before Status flips, keeping minersNone and minersDic matching.
        minersDic[miner.Type][miner.Quality].Remove(miner);
        miner.Status = true;
        miners.Add(miner);
    }

    public static void RemoveMiner(MinerDataNew miner)
    {
        if (miner == null)
        {
            return;
        }
        // Removed from all three because the miner may sit in either pool; List.Remove on an
        // absent item does nothing.
        miners.Remove(miner);
        minersNone.Remove(miner);
        minersDic[miner.Type][miner.Quality].Remove(miner);
    }
    #endregion

    #region team
    /// <summary>
    /// Puts a miner in a team unless the team is full (user.TeamCount) or has it already.
    /// </summary>
    public static bool TeamAddMiner(MinerDataNew miner, int teamID)
    {
        // Out-of-range team ids return false instead of throwing.
        if (teamID < 0 || teamID >= teamList.Count)
        {
            return false;
        }
        List<int> team = teamList[teamID].TeamList;
        // Capacity is user.TeamCount for every team; with TeamCount 2 and two ids already in, a
        // third is refused.
        if (team.Count >= user.TeamCount || team.Contains(miner.Id))
        {
            return false;
        }
        team.Add(miner.Id);
        CheckMinersTeamCount();
        return true;
    }

    public static bool TeamRemoveMiner(MinerDataNew miner, int teamID)
    {
        if (teamID < 0 || teamID >= teamList.Count)
        {
            return false;
        }
        // The counts are rebuilt even when nothing was removed.
        bool removed = teamList[teamID].TeamList.Remove(miner.Id);
        CheckMinersTeamCount();
        return removed;
    }

    //after a team switch (the map's miners are already swapped)
    public static void RefreshMinersWithTeam(int teamID, int lastTeamID)
    {
        // Both ids go unused; only the counts are rebuilt.
        CheckMinersTeamCount();
    }

    //矿工数 of each team
    public static void CheckMinersTeamCount()
    {
        // A new list each time, so a reference taken earlier keeps the old counts.
        minersTeamCount = new List<int>();
        foreach (TeamData team in teamList)
        {
            minersTeamCount.Add(team.TeamList.Count);
        }
    }
    #endregion

    #region chest, item, core, buff, skill
    public static ChestDataNew AddChestData(Protocol.ChestData data)
    {
        ChestDataNew chest = new ChestDataNew
        {
            Id = data.Id,
            Quality = (GlobalConfig.QualityType)data.Quality,
            Layer = data.Layer,
        };
        foreach (int t in data.ItemTypePool)
        {
            chest.ItemList.Add((GlobalConfig.ItemType)t);
        }
        // The flat list takes the newest first, while the per-quality list appends, so that one
        // runs oldest first.
        chestsList.Insert(0, chest);
        chestsDic[chest.Quality].Add(chest);
        return chest;
    }

    public static void RemoveChest(ChestDataNew chest)
    {
        if (chest == null)
        {
            return;
        }
        // Removed from both lists so they stay in step; an absent chest changes nothing.
        chestsList.Remove(chest);
        chestsDic[chest.Quality].Remove(chest);
    }

    public static void AddItem(ItemDataNew item)
    {
        Dictionary<GlobalConfig.QualityType, ItemDataNew> items = ItemsOfType(item.Type);
        // Covers pairs Initialize did not create, such as quality None or a type past 35.
        if (!items.ContainsKey(item.Quality))
        {
            items[item.Quality] = new ItemDataNew(item.Type, 0, item.Quality);
        }
        // Counts add, so a negative Count lowers the total.
        items[item.Quality].Count += item.Count;
        AddItemBuffValue(item);
    }

    /// <summary>
    /// Brings an item's buff into the user's: the attack, gold and luck buffs are the sums over all
    /// items of their config value, raised by user.BuffItem percent (so a new BuffItem is taken in too).
    /// </summary>
    public static void AddItemBuffValue(ItemDataNew item)
    {
        // Nothing is recomputed when the added item's own type has no config, even though the sum
        // covers every item.
        if (!GameConfig.itemConfigDic.ContainsKey(item.Type))
        {
            return;
        }
        // Each configured type adds valueDic[quality] × count for every quality held; e.g. value 5
        // at Rare with 3 items adds 15 to that config's buff.
        Dictionary<GlobalConfig.ItemBuffType, int> sum = new Dictionary<GlobalConfig.ItemBuffType, int>();
        foreach (GameConfig.ItemConfig config in GameConfig.itemConfigDic.Values)
        {
            if (!itemsDic.ContainsKey(config.type))
            {
                continue;
            }
            foreach (ItemDataNew i in itemsDic[config.type].Values)
            {
                // Zero-count entries and qualities the config lacks add nothing.
                if (i.Count > 0 && config.valueDic.ContainsKey(i.Quality))
                {
                    sum.TryGetValue(config.buff, out int value);
                    sum[config.buff] = value + config.valueDic[i.Quality] * i.Count;
                }
            }
        }
        // With BuffItem 20 a sum of 15 becomes 15 × 1.2 = 18; the int casts below truncate, so
        // with BuffItem 10 the same 15 gives 16 from 16.5.
        float scale = (100 + user.BuffItem) / 100f;
        sum.TryGetValue(GlobalConfig.ItemBuffType.AttackAll, out int attack);
        sum.TryGetValue(GlobalConfig.ItemBuffType.GoldOutput, out int gold);
        sum.TryGetValue(GlobalConfig.ItemBuffType.Lucky, out int lucky);
        user.BuffAttack = (int)(attack * scale);
        user.BuffGold = (int)(gold * scale);
        user.BuffLucky = (int)(lucky * scale);
    }

    /// <summary>
    /// A core of this type at this quality (the server keeps the best one).
    /// </summary>
    public static void UpdateCoreDate(GlobalConfig.CoreType type, GlobalConfig.QualityType quality)
    {
        // A type Initialize did not create, such as WeaponNone, is added on demand.
        if (!coreDic.ContainsKey(type))
        {
            coreDic[type] = new CoreDataNew { CoreType = (int)type };
        }
        // Overwritten, not compared, so a lower quality replaces a higher one.
        coreDic[type].Quality = quality;
        if (quality != GlobalConfig.QualityType.None)
        {
            hasCore = true;
            // Each call with a quality adds one, even for a type already found.
            user.CoreOpened++;
        }
    }

    public static void AddBuff(BuffData buff)
    {
        buffsList.Add(buff);
    }

    public static void RemoveBuff(BuffData buff)
    {
        // Removes by reference, the first match only.
        buffsList.Remove(buff);
    }

    //冷却清零
    public static void RefreshSkillCD()
    {
        // Loops over a copy of the keys so the writes cannot disturb the enumeration.
        foreach (GlobalConfig.SkillType skill in new List<GlobalConfig.SkillType>(skillTimeDic.Keys))
        {
            skillTimeDic[skill] = 0;
        }
    }
    #endregion
}
