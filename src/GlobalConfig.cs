using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's enums, structs and a few settings. Numbers follow the server's data and the art: casts,
/// indexes and prefab names (chest_0..4, miner_0..5, core_101..107, map_/fog_0..12) rely on them.
/// </summary>
public static class GlobalConfig
{
    #region enum
    //品质, ToString is the translation key
    public enum QualityType
    {
        None = 0,
        Common = 1,
        Rare = 2,
        Epic = 3,
        Legendary = 4,
        //older names
        SSR = Legendary,
        NoColor = None,
        Pink = None,
    }

    //矿工, the leader is Me (also None and Player); its model follows user.Weapon
    public enum MinerType
    {
        Me = 0,
        None = Me,
        Player = Me,
        Gold = 1,
        Robot = 2,
        Giant = 3,
        Death = 4,
        Troll = 5,
    }

    //武器核心 0..5 (CoreGold..CoreTroll pair with the miner types), 饰品 101..107; names are the config keys
    public enum CoreType
    {
        WeaponNone = 0,
        CoreGold = 1,
        CoreRobot = 2,
        CoreGiant = 3,
        CoreDeath = 4,
        CoreTroll = 5,
        CoreDiary = 101,
        CoreContract = 102,
        CoreTreasureMap = 103,
        CoreKey = 104,
        CoreHourglass = 105,
        CoreStone = 106,
        CoreHorn = 107,
    }

    //= Protocol.SkillType; All is "no skill"
    public enum SkillType
    {
        All = -1,
        Dig = 0,
        Craze = 1,
        FastTime = 2,
    }

    //CSV column; None is "not set"
    public enum LanguageType
    {
        None = -1,
        Key = 0,
        En = 1,
        Zh_Hans = 2,
    }

    public enum StyleType
    {
        Stone = 0,
        Freeze = 1,
        Lava = 2,
    }

    //= Protocol.RandomRoom.Type
    public enum MapType
    {
        Normal = 0,
        Event = 1,
        Boss = 2,
    }

    //商店分组 0..3, then the pay channels
    public enum PayType
    {
        Gift = 0,
        Diamond = 1,
        Core = 2,
        Gold = 3,
        Ali,
        All,
        Native,
    }

    public enum PayProductType
    {
        None = 0,
        DiamondBag,
        DiamondDash,
        CoreOne,
        CoreBag,
        CoreDash,
        Gift,
        Death,
        Miner,
        Chest,
        DropChestBag,
        ItemBag,
        ItemBeginBag,
        Diamond,
        Offline,
        Reborn,
        Star,
    }

    //= Protocol.AutoSellFirstLevelType
    public enum AutoType
    {
        Chest = 0,
        Miner = 1,
    }

    //矿洞事件
    public enum EventType
    {
        None = 0,
        DiamondWorld,
        GoldWorld,
        MinerWorld,
        ChestWorld,
        Death,
        DeathFaith,
        Lamp,
        Genie,
        Statue,
        Core,
        Portal,
        PortalOld,
        Stranger,
        GreedyDoor,
        GenieEvent,
    }

    //藏品 0..35 (item_ prefabs); 0 and 1 are the special ones, All is "any"
    public enum ItemType
    {
        CorePiece = 0,
        None = CorePiece,
        Lamp = 1,
        All = -1,
    }

    public enum ItemBuffType
    {
        AttackAll = 0,
        GoldOutput = 1,
        DiamondOutput = 2,
        Lucky = 3,
    }

    //队长总览 buff_0..3
    public enum OverViewType
    {
        AttackAll = 0,
        ItemValue = 1,
        GoldOutput = 2,
        DiamondOutput = 3,
    }

    //buffIcon_ prefabs
    public enum BuffType
    {
        Craze = 0,
        Lucky = 1,
    }

    //墙的图块 map_s_0..12
    public enum MapObjectType
    {
        None = 0,
        Left,
        Right,
        Up,
        Down,
        LeftUpOut,
        LeftDownOut,
        RightUpOut,
        RightDownOut,
        LeftUpIn,
        LeftDownIn,
        RightUpIn,
        RightDownIn,
    }

    //难度 0..5 (user.Difficulty), All is "the current one"
    public enum DifficultyType
    {
        All = -1,
        Easy = 0,
        Normal = 1,
        Hard = 2,
        Expert = 3,
        Master = 4,
        Endless = 5,
    }

    //新手引导 user.Progress; the steps between are waits (dig, open a room, collect, next floor)
    public enum ProgressType
    {
        Awake = 0,
        FirstDiamond = 2,
        GuideUpgrade = 3,
        Upgrade = 4,
        GuideSkill = 5,
        FindMiner = 7,
        SaveMiner = 9,
        CollectPiece = 11,
        BattleBoss = 13,
        GuideBattleBoss = 14,
        DeepFloor = 16,
        AskNotification = 18,
    }

    //the straight ones are 0..3 (room generators), the corners follow (fog); Left..LeftDown spans all eight (PointInfo.setActive)
    public enum DirectType
    {
        Left = 0,
        Up = 1,
        Right = 2,
        Down = 3,
        LeftUp = 4,
        RightUp = 5,
        RightDown = 6,
        LeftDown = 7,
    }

    // A tile the generator leaves unset (outside its rooms, a secret room's passage) is a wall.
    public enum PointType
    {
        Wall = 0,
        Ground,
        Landform,
        Mine,
        Miner,
        Chest,
        Stair,
        BOSS,
        Piece,
        Greedy,
        GreedyAttack,
        Statue,
        StatueAttack,
        Lamp,
        Death,
        Merchant,
        Portal,
        PortalEnter,
    }

    public enum RoomType
    {
        Normal = 0,
        Main,
        Pass,
        Secret,
        Event,
    }

    public enum DoorType
    {
        None = 0,
        Pass,
        Light,
        Greedy,
    }

    //mine_0 has no quality, mine_1_q does
    public enum MineType
    {
        Diamond = 0,
        Gold = 1,
    }

    //每日奖励
    public enum DailyType
    {
        Diamond = 0,
        Chest,
        Death,
        Core,
    }

    public enum ExchangeLayerType
    {
        Normal = 0,
        First,
        Next,
        Portal,
    }

    public enum AndroidChannel
    {
        TapTap = 0,
        GooglePlay,
    }

    public enum PlayerAttackType
    {
        None = 0,
        Bow,
    }
    #endregion

    #region struct
    //ToString is the weight (GlobalMath.randomWeight)
    public struct QualityStruct
    {
        public QualityType quality;
        public Color color;
        public int weight;

        public QualityStruct(QualityType _quality, Color _color, int _weight)
        {
            quality = _quality;
            color = _color;
            weight = _weight;
        }

        public override string ToString()
        {
            return weight.ToString();
        }
    }

    public struct MapShapeStruct
    {
        public float isXAdd;
        public float isYAdd;
        public int weight;

        public MapShapeStruct(float _isXAdd, float _isYAdd, int _weight)
        {
            isXAdd = _isXAdd;
            isYAdd = _isYAdd;
            weight = _weight;
        }

        public override string ToString()
        {
            return weight.ToString();
        }
    }

    //the leader's attack (x, y: where it comes from)
    public struct PlayerAttackStruct
    {
        public PlayerAttackType appearance;
        public float x;
        public float y;
    }
    #endregion

    //indexed by (int)quality
    public static readonly List<QualityStruct> randomQualityList = new List<QualityStruct>
    {
        new QualityStruct(QualityType.None, Color.gray, 40),
        new QualityStruct(QualityType.Common, Color.white, 30),
        new QualityStruct(QualityType.Rare, new Color(0, 129 / 255f, 1f), 20),
        new QualityStruct(QualityType.Epic, new Color(198 / 255f, 0, 1f), 8),
        new QualityStruct(QualityType.Legendary, new Color(1f, 128 / 255f, 0), 2),
    };
    public static readonly List<QualityStruct> randomQualityNoNoneList = randomQualityList.GetRange(1, 4);

    public static readonly List<MapShapeStruct> randomMapShape = new List<MapShapeStruct>
    {
        new MapShapeStruct(0.5f, 0.5f, 2),
        new MapShapeStruct(0.8f, 0.2f, 1),
        new MapShapeStruct(0.2f, 0.8f, 1),
    };

    //支付校验
    public static string PayCheckUrl
    {
        get { return GameConfig.HttpURL + "api/pay/check/"; }
    }
    public static string PayCheckALIUrl
    {
        get { return GameConfig.HttpURL + "api/pay/check/ali"; }
    }
    public static string IAPUrl
    {
        get { return GameConfig.HttpURL + "api/pay/iap"; }
    }

    public static string shareKey = string.Empty;
    public static int teamList = 0;
    public static bool veltatiaTest = false;

    public static string ValuePowerToString(ValuePower v)
    {
        return v.ValuePowerToString();
    }
}
