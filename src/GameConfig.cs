using UnityEngine;
using System.Collections.Generic;
public class GameConfig
{
    #region 起始
    public static GlobalConfig.AndroidChannel androidChannel = GlobalConfig.AndroidChannel.TapTap;
   
    public static readonly bool showDebug = false;
    public static readonly bool openPay = false;//true=MyPayServer的键值模式  false=sdk
    public static readonly bool cnCheck = false;

    public static float heightTrue = 1334f;
    public static float widthTrue = 750f;

    public static string udid;//固定设备唯一标识
    public static GlobalConfig.LanguageType language = GlobalConfig.LanguageType.Key;

#if UNITY_EDITOR
    //服务器版本及更新地址
    public static string HttpURL = "http://update-server.example:30001/";
#else
    //服务器版本及更新地址
    public static string HttpURL = "https://update-server.example:30001/";
#endif
    public static readonly string ModuleName = "minelost";
    public static string HttpVersionURL = HttpURL + "update/" + ModuleName + "/version.json";
    public static string HttpServerInfoURL = HttpURL + "api/serverinfo";
    public static string HttpUrlConfigURL = HttpURL + "config/url/" + ModuleName;
    public static float NetTestDuration = 0f;
    public static readonly string AppID_IOS = "YOUR_IOS_APP_ID";
    public static readonly string AppID_WX = "YOUR_WECHAT_APP_ID";
    public static readonly string AppID_ALI = "YOUR_ALIPAY_APP_ID";

    public static readonly bool usePool = true;//是否新建矿师对象时使用对象池
    public static readonly float height = 1334f;
    public static readonly float width = 750f;

    public static readonly float uiBattleOffsetY = width / 750f * 450f;
    public static readonly float uiBagHeight = width / 750f * 730f;

    //Room相关
    public static readonly float roomWallWidth = 144f;
    public static readonly float roomWallHeight = 338f;
    public static readonly float roomWidth = 288f;
    public static readonly float roomHeight = 208f;
    public static readonly float roomFogWidth = 144f;
    public static readonly float roomFogHeight = 104f;

    public static readonly Dictionary<GlobalConfig.QualityType, Color> qualityColorDic = new Dictionary<GlobalConfig.QualityType, Color> {
        { GlobalConfig.QualityType.None, Color.gray },
        { GlobalConfig.QualityType.Common, Color.white },
        { GlobalConfig.QualityType.Rare, GlobalMath.colorWithRGB(0, 129, 255) },
        { GlobalConfig.QualityType.Epic, GlobalMath.colorWithRGB(198, 0, 255) },
        { GlobalConfig.QualityType.Legendary, GlobalMath.colorWithRGB(255, 128, 0) }
    };

    public static readonly Dictionary<GlobalConfig.EventType, int> CaveEventDic = new Dictionary<GlobalConfig.EventType, int>
    {
        {GlobalConfig.EventType.DiamondWorld, 3},
        {GlobalConfig.EventType.GoldWorld, 2},
        {GlobalConfig.EventType.MinerWorld, 3},
        {GlobalConfig.EventType.ChestWorld, 3},
        {GlobalConfig.EventType.Death, 3},
        {GlobalConfig.EventType.DeathFaith, 2},
        {GlobalConfig.EventType.Lamp, 3},
        {GlobalConfig.EventType.Genie, 3},
        {GlobalConfig.EventType.Statue, 3},
        {GlobalConfig.EventType.Core, 3},
        {GlobalConfig.EventType.Portal, 3},
        {GlobalConfig.EventType.PortalOld, 3},
        {GlobalConfig.EventType.Stranger, 3}
    };

    public static readonly Dictionary<GlobalConfig.MinerType, float> minerAttackListDic = new Dictionary<GlobalConfig.MinerType, float>
    {
        { GlobalConfig.MinerType.Death,6f },
        { GlobalConfig.MinerType.Gold,1f },
        { GlobalConfig.MinerType.Robot,2f },
        { GlobalConfig.MinerType.Giant,3.4f },
        { GlobalConfig.MinerType.Troll,3.75f },
        { GlobalConfig.MinerType.Me,1f }
    };

    //矿师攻击速度修正值,此处的参数目的是配置走路触发一到两次攻击，新增配置解决触发次数无法固定问题
    public static readonly Dictionary<GlobalConfig.MinerType, List<float>> minerAttackSpeedOffsetDic = new Dictionary<GlobalConfig.MinerType, List<float>>
    {
        { GlobalConfig.MinerType.Troll, new List<float> {0.55f} },
        { GlobalConfig.MinerType.Gold, new List<float> {0.67f} },
        { GlobalConfig.MinerType.Robot, new List<float> {0.85f} },
        { GlobalConfig.MinerType.Giant, new List<float> {0.55f} },
        { GlobalConfig.MinerType.Death, new List<float> {0.3f,0.8f} },
        { GlobalConfig.MinerType.Me, new List<float> {0.85f} }
    };

    public static readonly Dictionary<GlobalConfig.MinerType, float> minerDigWaitDic = new Dictionary<GlobalConfig.MinerType, float>
    {
        { GlobalConfig.MinerType.Death,0.55f },
        { GlobalConfig.MinerType.Gold,0.67f },
        { GlobalConfig.MinerType.Robot,0.85f },
        { GlobalConfig.MinerType.Giant,0.55f },
        { GlobalConfig.MinerType.Troll,0.55f },
        { GlobalConfig.MinerType.Me,0.85f }
    };

    //层实例化相关
    public static readonly float dt = 0.02f;//20ms
    public static readonly float heartbeatDuration = 20f;//单位：秒
    public static readonly float viewportMin = 10;
    public static readonly float viewportMax = 25;

    public static readonly int skillTimeDuration = 5;
    public static readonly int batchCountMin = 2;


    public static readonly Color disableBTColor = new Color(0.8f, 0.8f, 0.8f, 0.5f);
    public static readonly Color disableColor = new Color(0.8f, 0.8f, 0.8f, 1f);
    #endregion

    #region 配置表数据
    public static string forumUrl = "https://www.taptap.com/app/48172/topic";
    public static string payUrl = string.Empty;
    public static string shareUrl = "https://www.taptap.com/app/48172";
    public static int adsShowCD = 60;
    public static int levelMax = 99999;
    public static int minerStarMax = 5;
    public static float battleDurationBase = 10f;
    public static int styleLayerOffset = 30;
    public static int difficultyLayerOffset = styleLayerOffset * 3;
    public static int itemLayerOffset = 15;
    public static float crazeBuffValue = 25f;
    public static int attackBaseMe = 6;
    public static int attackAddWeapon = 3;
    public static int chestOrMinerCountMax = 999;
    public static int minerHiredCountMax = 600;
    public static int diamondRewardShare = 300;
    public static int diamondRewardRate = 500;
    public static int pieceDiamondCount = 6;
    public static int offlineMinuteMax = 720;
    public static int giftActiveLayer = 30;
    public static long diamondMax = 1000000000000000;

    public static Dictionary<GlobalConfig.QualityType, int> countScaleOfItemByQuality = new Dictionary<GlobalConfig.QualityType, int>
    {
        { GlobalConfig.QualityType.None, 0 },
        { GlobalConfig.QualityType.Common, 1 },
        { GlobalConfig.QualityType.Rare, 3 },
        { GlobalConfig.QualityType.Epic, 10 },
        { GlobalConfig.QualityType.Legendary, 30 },
    };
    public static Dictionary<GlobalConfig.QualityType, int> countScaleOfMineByQuality = new Dictionary<GlobalConfig.QualityType, int>
    {
        { GlobalConfig.QualityType.None, 1 },
        { GlobalConfig.QualityType.Common, 1 },
        { GlobalConfig.QualityType.Rare, 3 },
        { GlobalConfig.QualityType.Epic, 6 },
        { GlobalConfig.QualityType.Legendary, 10 },
    };

    public static Dictionary<GlobalConfig.MinerType, int> minerActiveLayerWithTypeDic = new Dictionary<GlobalConfig.MinerType, int>
    {
        { GlobalConfig.MinerType.Gold, 1 },
        { GlobalConfig.MinerType.Robot, 8 },
        { GlobalConfig.MinerType.Giant, 28 },
        { GlobalConfig.MinerType.Death, 0 },
        { GlobalConfig.MinerType.Troll, 188 },
    };

    public static List<int> upgradeTeamCountList = new List<int> {
        5,10,20,35,55, 80,110,150,200,260,
        330,420,530,660,810, 1000,1300,1700,2200,2900,
        3800,4900,6300,8000,10000, 15000,25000,50000,99999,
    };

    public static Dictionary<GlobalConfig.CoreType, CoreConfig> coreConfigDic = new Dictionary<GlobalConfig.CoreType, CoreConfig>
    {
        { GlobalConfig.CoreType.CoreGold,new CoreConfig(GlobalConfig.CoreType.CoreGold,10f,3f) },
        { GlobalConfig.CoreType.CoreRobot,new CoreConfig(GlobalConfig.CoreType.CoreRobot,10f,3f) },
        { GlobalConfig.CoreType.CoreGiant,new CoreConfig(GlobalConfig.CoreType.CoreGiant,20f,3f,-5f) },
        { GlobalConfig.CoreType.CoreDeath,new CoreConfig(GlobalConfig.CoreType.CoreDeath,10f,3f) },
        { GlobalConfig.CoreType.CoreTroll, new CoreConfig(GlobalConfig.CoreType.CoreTroll, 10f, 3f)},
        { GlobalConfig.CoreType.CoreDiary, new CoreConfig(GlobalConfig.CoreType.CoreDiary, 100f)},
        { GlobalConfig.CoreType.CoreContract, new CoreConfig(GlobalConfig.CoreType.CoreContract, 1f)},
        { GlobalConfig.CoreType.CoreTreasureMap, new CoreConfig(GlobalConfig.CoreType.CoreTreasureMap, 100f)},
        { GlobalConfig.CoreType.CoreKey, new CoreConfig(GlobalConfig.CoreType.CoreKey, 1f)},
        { GlobalConfig.CoreType.CoreHourglass,new CoreConfig(GlobalConfig.CoreType.CoreHourglass,25f) },
        { GlobalConfig.CoreType.CoreStone,new CoreConfig(GlobalConfig.CoreType.CoreStone,1f) },
        { GlobalConfig.CoreType.CoreHorn,new CoreConfig(GlobalConfig.CoreType.CoreHorn,25f) },

    };

    public static Dictionary<GlobalConfig.QualityType, Vector2> minerValueWithQualityDic = new Dictionary<GlobalConfig.QualityType, Vector2>
    {
        { GlobalConfig.QualityType.Common, new Vector2(0, 25) },
        { GlobalConfig.QualityType.Rare, new Vector2(25, 50) },
        { GlobalConfig.QualityType.Epic, new Vector2(50, 75) },
        { GlobalConfig.QualityType.Legendary, new Vector2(75, 100) },
    };

    public static Dictionary<GlobalConfig.QualityType, int> countScaleOfCoreByQuality = new Dictionary<GlobalConfig.QualityType, int>
    {
        { GlobalConfig.QualityType.None, 0 },
        { GlobalConfig.QualityType.Common, 1 },
        { GlobalConfig.QualityType.Rare, 2 },
        { GlobalConfig.QualityType.Epic, 3 },
        { GlobalConfig.QualityType.Legendary, 4 },
    };

    public static Dictionary<GlobalConfig.MinerType, MinerConfig> minerConfigDic = new Dictionary<GlobalConfig.MinerType, MinerConfig> {
        { GlobalConfig.MinerType.Me,new MinerConfig(1f,10f,10f,0f,null) },
        { GlobalConfig.MinerType.Gold,new MinerConfig(1f,10f,10f,0f, new List<int>{0,20,20,50,50,100 }) },
        { GlobalConfig.MinerType.Robot,new MinerConfig(1f,9f,4f,1.2f, new List<int>{0,50,50,100,100,200 }) },
        { GlobalConfig.MinerType.Giant,new MinerConfig(0.8f,10f,8f,0f, new List<int>{0,20,20,50,50,100 }) },
        { GlobalConfig.MinerType.Troll,new MinerConfig(1f,9.5f,10f,0f, new List<int>{200,300,300,500,500,1000 }) },
        { GlobalConfig.MinerType.Death,new MinerConfig(3f,15f,2f,0f,new List<int>{0,20,20,50,50,100 }) },
        };

    public static Dictionary<GlobalConfig.SkillType, SkillConfig> skillConfigDic = new Dictionary<GlobalConfig.SkillType, SkillConfig>();

    public static Dictionary<GlobalConfig.ItemType, ItemConfig> itemConfigDic = new Dictionary<GlobalConfig.ItemType, ItemConfig>();

    public static List<PayConfig> payConfigList = new List<PayConfig> {
           //钻石
        new PayConfig(GlobalConfig.PayType.Ali, GlobalConfig.PayProductType.DiamondBag, "MineLost_Diamond0",100,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,2},{ GlobalConfig.LanguageType.Zh_Hans,10} }),
        new PayConfig(GlobalConfig.PayType.Ali, GlobalConfig.PayProductType.DiamondDash, "MineLost_Diamond2",6666,100,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,299},{ GlobalConfig.LanguageType.Zh_Hans,1800} }),
        new PayConfig(GlobalConfig.PayType.Ali, GlobalConfig.PayProductType.DiamondDash, "MineLost_Diamond10",99999,500,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,999},{ GlobalConfig.LanguageType.Zh_Hans,6800} }),

         //契约币
        new PayConfig(GlobalConfig.PayType.All, GlobalConfig.PayProductType.CoreOne, "MineLost_Core1",1,10,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,99},{ GlobalConfig.LanguageType.Zh_Hans,600} }),
        new PayConfig(GlobalConfig.PayType.All, GlobalConfig.PayProductType.CoreBag, "MineLost_Core8",10,100,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,799},{ GlobalConfig.LanguageType.Zh_Hans,5000} }),
        new PayConfig(GlobalConfig.PayType.All, GlobalConfig.PayProductType.CoreDash, "MineLost_Core50",100,1000,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,4999},{ GlobalConfig.LanguageType.Zh_Hans,32800} }),

         //金币
        new PayConfig(GlobalConfig.PayType.Gold, GlobalConfig.PayProductType.None, "MineLost_Gold1", 50, 1, null),
        new PayConfig(GlobalConfig.PayType.Gold, GlobalConfig.PayProductType.None, "MineLost_Gold10", 50, 10, null),
        new PayConfig(GlobalConfig.PayType.Gold, GlobalConfig.PayProductType.None, "MineLost_Gold100", 50, 100, null),

         //礼包
        new PayConfig(GlobalConfig.PayType.All, GlobalConfig.PayProductType.Death, "MineLost_Death",0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,99},{ GlobalConfig.LanguageType.Zh_Hans,600} }),
        new PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.Gift, "MineLost_Gift",0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,199},{ GlobalConfig.LanguageType.Zh_Hans,1200} }),
        new PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.Miner, null,0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,2},{ GlobalConfig.LanguageType.Zh_Hans,10} }),
        new PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.Chest, null,0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,2},{ GlobalConfig.LanguageType.Zh_Hans,10} }),
        new PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.DropChestBag, null,0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,2},{ GlobalConfig.LanguageType.Zh_Hans,10} }),
        new PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.ItemBag, null,0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,2},{ GlobalConfig.LanguageType.Zh_Hans,10} }),
        new PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.ItemBeginBag, null,0,0,new Dictionary<GlobalConfig.LanguageType, int> { { GlobalConfig.LanguageType.En,2},{ GlobalConfig.LanguageType.Zh_Hans,10} }),
    };

    public static Dictionary<GlobalConfig.PayProductType, PayConfig> payConfigDic = new Dictionary<GlobalConfig.PayProductType, PayConfig>();

    public static Dictionary<GlobalConfig.QualityType, float> corePossibilityDic = new Dictionary<GlobalConfig.QualityType, float>()
    {
        {GlobalConfig.QualityType.Common, 0.4f },
        {GlobalConfig.QualityType.Rare, 0.3f },
        {GlobalConfig.QualityType.Epic, 0.2f },
        {GlobalConfig.QualityType.Legendary, 0.1f },
    };

    public static int coreEnergyPiece = 10;
    #endregion

    public static void Init(Protocol.Config config)
    {
        levelMax = config.MinerMaxLevel;
        minerStarMax = config.MinerStarMax;
        battleDurationBase = config.BattleDurationBase;
        styleLayerOffset = config.StyleLayerOffset;
        difficultyLayerOffset = styleLayerOffset * 3;
        itemLayerOffset = config.ItemLayerOffset;
        crazeBuffValue = config.CrazeBuffValue;
        chestOrMinerCountMax = config.ChestOrMinerCountMax;
        minerHiredCountMax = config.MinerHiredCountMax;
        diamondRewardShare = config.DiamondRewardShare;
        diamondRewardRate = config.DiamondRewardRate;
        offlineMinuteMax = config.OfflineRewardMaxMinute;
        giftActiveLayer = config.GiftActiveLayer;
        diamondMax = config.MaxDiamond;
        adsShowCD = config.AdsShowCd;

        #region coreConfigDic

        coreConfigDic = new Dictionary<GlobalConfig.CoreType, CoreConfig>();
        foreach (var item in config.CoreTypeProperties.Keys)
        {
            GlobalConfig.CoreType coreType = (GlobalConfig.CoreType)System.Enum.Parse(typeof(GlobalConfig.CoreType), item);
            Protocol.CoreTypeProperties coreTypeProperties = config.CoreTypeProperties[item];
            switch (coreType)
            {
                case GlobalConfig.CoreType.CoreContract:
                case GlobalConfig.CoreType.CoreKey:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.Quality));
                        break;
                    }
                case GlobalConfig.CoreType.CoreHourglass:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.OfflineIncome));
                        break;
                    }
                case GlobalConfig.CoreType.CoreHorn:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.SkillAdd));
                        break;
                    }
                case GlobalConfig.CoreType.CoreStone:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.MagicCaveNum));
                        break;
                    }
                case GlobalConfig.CoreType.CoreDiary:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.LuckOfMiner));
                        break;
                    }
                case GlobalConfig.CoreType.CoreTreasureMap:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.LuckOfChest));
                        break;
                    }
                case GlobalConfig.CoreType.CoreGold:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.GoldEquip, coreTypeProperties.Gold));
                        break;
                    }
                case GlobalConfig.CoreType.CoreGiant:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.DamageEquip, coreTypeProperties.Damage, coreTypeProperties.AttackSpeedEquip));
                        break;
                    }
                case GlobalConfig.CoreType.CoreDeath:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.MoveSpeedEquip, coreTypeProperties.MoveSpeed));
                        break;
                    }
                case GlobalConfig.CoreType.CoreTroll:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.DamageEquip, coreTypeProperties.Damage));
                        break;
                    }
                case GlobalConfig.CoreType.CoreRobot:
                    {
                        coreConfigDic.Add(coreType, new CoreConfig(coreType, coreTypeProperties.AttackSpeedEquip, coreTypeProperties.AttackSpeed));
                        break;
                    }
                default:
                    {
                        Debug.LogError("未解析到的武器饰品类型:" + item);
                        break;
                    }
            }
        }
        #endregion

        #region countScaleOfItemByQuality
        countScaleOfItemByQuality = new Dictionary<GlobalConfig.QualityType, int>();
        foreach (var item in config.CountScaleOfItemByQuality.Keys)
        {
            countScaleOfItemByQuality.Add((GlobalConfig.QualityType)item, config.CountScaleOfItemByQuality[item]);
        }
        #endregion

        #region countScaleOfMineByQuality
        countScaleOfMineByQuality = new Dictionary<GlobalConfig.QualityType, int>();
        foreach (var item in config.CountScaleOfMineByQuality.Keys)
        {
            countScaleOfMineByQuality.Add((GlobalConfig.QualityType)item, config.CountScaleOfMineByQuality[item]);
        }
        #endregion

        #region corePossibilityDic

        corePossibilityDic = new Dictionary<GlobalConfig.QualityType, float>();
        var sum = 0;
        for (int i = 0; i < config.CoreQualityWeight.Count; i++)
        {
            sum += config.CoreQualityWeight[i];
        }
        for (int i = 0; i < config.CoreQualityWeight.Count; i++)
        {
            var p = (float)config.CoreQualityWeight[i] / sum;
            corePossibilityDic.Add((GlobalConfig.QualityType)(i + 1), p);
        }
        #endregion

        #region minerActiveLayerWithTypeDic
        minerActiveLayerWithTypeDic = new Dictionary<GlobalConfig.MinerType, int>();
        foreach (var item in config.MinerActiveLayerWithType.Keys)
        {
            minerActiveLayerWithTypeDic.Add((GlobalConfig.MinerType)item, config.MinerActiveLayerWithType[item]);
        }
        #endregion

        #region minerConfigDic
        minerConfigDic = new Dictionary<GlobalConfig.MinerType, MinerConfig>();
        foreach (var item in config.MinerConfig.Keys)
        {
            GlobalConfig.MinerType minerType = (GlobalConfig.MinerType)System.Enum.Parse(typeof(GlobalConfig.MinerType), item);
            Protocol.MinerConfig minerConfig = config.MinerConfig[item];
            minerConfigDic.Add(minerType, new MinerConfig((float)minerConfig.Attack, (float)minerConfig.WalkSpeed, (float)minerConfig.AttackSpeed, (float)minerConfig.AttackRange, new List<int>(minerConfig.StarValue)));
        }
        #endregion

        pieceDiamondCount = config.PieceDiamondCount;

        #region minerValueWithQualityDic
        minerValueWithQualityDic = new Dictionary<GlobalConfig.QualityType, Vector2>();
        foreach (var item in config.MinerValueByQuality.Keys)
        {
            var _value = config.MinerValueByQuality[item];
            var valueArray = _value.Split('-');
            minerValueWithQualityDic.Add((GlobalConfig.QualityType)item, new Vector2(System.Convert.ToInt32(valueArray[0]), System.Convert.ToInt32(valueArray[1])));
        }
        #endregion

        #region skillConfigDic
        skillConfigDic = new Dictionary<GlobalConfig.SkillType, SkillConfig>();
        foreach (var item in config.SkillConfig.Keys)
        {
            GlobalConfig.SkillType skillType = (GlobalConfig.SkillType)System.Enum.Parse(typeof(GlobalConfig.SkillType), item);
            Protocol.SkillConfig skillConfig = config.SkillConfig[item];
            skillConfigDic.Add(skillType, new SkillConfig(skillConfig.Cd, skillConfig.UnlockLevel, skillConfig.Value));
        }
        #endregion

        #region upgradeTeamCountList
        upgradeTeamCountList = new List<int>(config.UpgradeTeamCountList);
        #endregion

        #region countScaleOfCoreByQuality
        countScaleOfCoreByQuality = new Dictionary<GlobalConfig.QualityType, int>();
        foreach (var item in config.CountScaleOfCoreByQuality.Keys)
        {
            countScaleOfCoreByQuality.Add((GlobalConfig.QualityType)item, config.CountScaleOfCoreByQuality[item]);
        }
        #endregion

        #region itemConfigDic
        itemConfigDic = new Dictionary<GlobalConfig.ItemType, ItemConfig>();
        foreach (var item in config.ItemsConfg.Keys)
        {
            var type = (GlobalConfig.ItemType)item;
            var _itemConfig = config.ItemsConfg[item];
            var dic = new Dictionary<GlobalConfig.QualityType, int>();
            foreach (var baseItem in _itemConfig.ValueDic.Keys)
            {
                dic.Add((GlobalConfig.QualityType)baseItem, _itemConfig.ValueDic[baseItem]);
            }
            itemConfigDic.Add(type, new ItemConfig(type, (GlobalConfig.ItemBuffType)_itemConfig.BuffType, dic, _itemConfig.Layer));
        }
        #endregion

        #region payConfigDic
        payConfigList = new List<PayConfig>();
        payConfigDic = new Dictionary<GlobalConfig.PayProductType, PayConfig>();
        foreach (var item in config.PayConfigs)
        {
            var priceDic = new Dictionary<GlobalConfig.LanguageType, int>();
            foreach (var priceMap in item.PriceMap.Keys)
            {
                priceDic.Add((GlobalConfig.LanguageType)priceMap, item.PriceMap[priceMap]);
            }

            PayConfig _payConfig = new PayConfig((GlobalConfig.PayType)item.PayType, (GlobalConfig.PayProductType)item.ProductType, item.Id, item.Value1, item.Value2, priceDic);
            _payConfig.InitPrice();
            _payConfig.InitName();
            payConfigList.Add(_payConfig);
            if (_payConfig.productType != GlobalConfig.PayProductType.None)
                payConfigDic[_payConfig.productType] = _payConfig;
        }
        #endregion
    }

    static GameConfig()
    {
        //中文优先
        if (language == GlobalConfig.LanguageType.Key)
        {
            if (cnCheck || Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                language = GlobalConfig.LanguageType.Zh_Hans;
            }
            else
            {
                language = GlobalConfig.LanguageType.En;
            }
        }
        //固定设备的唯一标识
        string _udid = GlobalTransport.UDID();
        if (_udid == null)
        {
            _udid = string.Empty;
        }
        while (_udid.Length < 32)
        {
            _udid += "0";
        }
        if (_udid.Length > 32)
        {
            _udid = _udid.Substring(0, 32);
        }
        udid = _udid;

        //获取游戏画面分辨率宽高比
        float aspect = (float)Screen.width / (float)Screen.height;
        //宽高比大于1时取倒数，统一为竖屏比例
        if (aspect > 1f)
        {
            aspect = 1f / aspect;
        }
        //用实际的宽高比与需要的宽高比求出不同，并根据此设置实际宽高
        if (aspect > width / height)
        {
            heightTrue = height;
            widthTrue = heightTrue * aspect;
        }
        else
        {
            widthTrue = width;
            heightTrue = widthTrue / aspect;
        }
        //横竖屏设置
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = false;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToPortrait = true;
        Screen.autorotateToPortraitUpsideDown = true;

        Debug.logger.logEnabled = showDebug;
        if (showDebug)
        {
            GameObject debugLog = new GameObject("DebugLog");
            Object.DontDestroyOnLoad(debugLog);
            debugLog.AddComponent<DebugLog>();
        }
        Debug.Log("屏幕分辨率：" + widthTrue + "*" + heightTrue);
    }

    #region struct
    public struct CoreConfig
    {
        public float value;
        public float valueSub;
        public float valueBase;
        public GlobalConfig.CoreType type;

        public CoreConfig(GlobalConfig.CoreType _type, float _value, float _valueBase = 0f, float _valueSub = 0f)
        {
            type = _type;
            value = _value;
            valueBase = _valueBase;
            valueSub = _valueSub;
        }
    }
    public struct MinerConfig
    {
        public float attackK;
        public float walkSpeed;
        public float attackSpeed;
        public float attackRange;
        public List<int> starValue;

        public MinerConfig(float _attackK, float _walkSpeed, float _attackSpeed, float _attackRange, List<int> _starValue)
        {
            attackK = _attackK;
            walkSpeed = _walkSpeed;
            attackSpeed = _attackSpeed;
            attackRange = _attackRange;
            starValue = _starValue;
        }
    }
    public struct SkillConfig
    {
        public int cd;
        public int unlockLevel;
        public int value;

        public SkillConfig(int _cd, int _level, int _value)
        {
            cd = _cd;
            unlockLevel = _level;
            value = _value;
        }
    }
    public struct ItemConfig
    {
        public GlobalConfig.ItemType type;
        public GlobalConfig.ItemBuffType buff;
        public Dictionary<GlobalConfig.QualityType, int> valueDic;
        public int layer;

        public ItemConfig(GlobalConfig.ItemType _type, GlobalConfig.ItemBuffType _buff, Dictionary<GlobalConfig.QualityType, int> _valueDic, int _layerActive)
        {
            type = _type;
            buff = _buff;
            valueDic = _valueDic;
            layer = _layerActive;
        }

        public ItemConfig(GlobalConfig.ItemType _type, GlobalConfig.ItemBuffType _buff, int _valueBase, Dictionary<GlobalConfig.QualityType, int> _valueDicBase, int _layerActive)
        {
            type = _type;
            buff = _buff;
            valueDic = new Dictionary<GlobalConfig.QualityType, int>();
            foreach (var item in _valueDicBase.Keys)
            {
                valueDic.Add(item, _valueBase * _valueDicBase[item]);
            }
            layer = _layerActive;
        }
    }
    public class PayConfig
    {
        public GlobalConfig.PayType payType;
        public GlobalConfig.PayProductType productType;
        public string id;
        public Dictionary<GlobalConfig.LanguageType, int> priceDic;
        public int value1;
        public int value2;
        public string price;
        public string name;

        public PayConfig(GlobalConfig.PayType _payType, GlobalConfig.PayProductType _productType, string _id, int _value1, int _value2, Dictionary<GlobalConfig.LanguageType, int> _priceDic)
        {
            payType = _payType;
            productType = _productType;
            id = _id;
            value1 = _value1;
            value2 = _value2;
            priceDic = _priceDic;
            price = null;
            name = null;
        }

        public PayConfig(string s)
        {
            var array = s.Split('-');
            name = array[0];
            price = array[1];
            id = array[2];
            payType = GlobalConfig.PayType.All;
            productType = GlobalConfig.PayProductType.None;
            priceDic = null;
            value1 = 0;
            value2 = 0;
        }

        public void InitPrice()
        {
            if (priceDic == null)
                return;
            if (!priceDic.ContainsKey(language))
                return;
            price = GlobalCSV.Translate("Money") + " " + (priceDic[language] / 100f).ToString("F");
        }

        public void InitName()
        {
            if (id == null || id == string.Empty)
                return;
            name = GlobalCSV.Translate(id);
        }

        public bool isIAP()
        {
            switch (productType)
            {
                case GlobalConfig.PayProductType.DiamondBag:
                case GlobalConfig.PayProductType.DiamondDash:
                case GlobalConfig.PayProductType.CoreOne:
                case GlobalConfig.PayProductType.CoreBag:
                case GlobalConfig.PayProductType.CoreDash:
                case GlobalConfig.PayProductType.Gift:
                case GlobalConfig.PayProductType.Death:
                    return true;
                case GlobalConfig.PayProductType.Miner:
                case GlobalConfig.PayProductType.Chest:
                default:
                    return false;
            }
        }
    }
    #endregion
}
