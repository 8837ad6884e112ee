// Stand-in for the game server's settings and new players: the client's own GameConfig values sent back as Protocol.Config.
using System;
using System.Linq;
using Protocol;
using Q = GlobalConfig.QualityType;

public partial class GameServer
{
    static Config MakeConfig()
    {
        Config c = new Config
        {
            MinerMaxLevel = GameConfig.levelMax, MinerStarMax = GameConfig.minerStarMax, BattleDurationBase = (int)GameConfig.battleDurationBase,
            StyleLayerOffset = GameConfig.styleLayerOffset, ItemLayerOffset = GameConfig.itemLayerOffset, CrazeBuffValue = (int)GameConfig.crazeBuffValue,
            AttackBaseMe = GameConfig.attackBaseMe, AttackAddWeapon = GameConfig.attackAddWeapon, ChestOrMinerCountMax = GameConfig.chestOrMinerCountMax,
            MinerHiredCountMax = GameConfig.minerHiredCountMax, DiamondRewardShare = GameConfig.diamondRewardShare, DiamondRewardRate = GameConfig.diamondRewardRate,
            PieceDiamondCount = GameConfig.pieceDiamondCount, OfflineRewardMaxMinute = GameConfig.offlineMinuteMax, GiftActiveLayer = GameConfig.giftActiveLayer,
            MaxDiamond = GameConfig.diamondMax, AdsShowCd = GameConfig.adsShowCD, CorePieceNeededByTransform = GameConfig.coreEnergyPiece,
        };
        c.UpgradeTeamCountList.Add(GameConfig.upgradeTeamCountList);
        foreach (var kv in GameConfig.countScaleOfItemByQuality)
        {
            c.CountScaleOfItemByQuality[(int)kv.Key] = kv.Value;
        }
        foreach (var kv in GameConfig.countScaleOfMineByQuality)
        {
            c.CountScaleOfMineByQuality[(int)kv.Key] = kv.Value;
        }
        foreach (var kv in GameConfig.countScaleOfCoreByQuality)
        {
            c.CountScaleOfCoreByQuality[(int)kv.Key] = kv.Value;
        }
        c.CoreQualityWeight.Add(GameConfig.corePossibilityDic.OrderBy(kv => kv.Key).Select(kv => (int)Math.Round(kv.Value * 100)));
        foreach (var kv in GameConfig.minerActiveLayerWithTypeDic)
        {
            c.MinerActiveLayerWithType[(int)kv.Key] = kv.Value;
        }
        foreach (var kv in GameConfig.minerValueWithQualityDic)
        {
            c.MinerValueByQuality[(int)kv.Key] = (int)kv.Value.x + "-" + (int)kv.Value.y;
        }
        // GameConfig.Init reads one or two of these per core type; each gets the value it reads.
        foreach (var kv in GameConfig.coreConfigDic)
        {
            int v = (int)kv.Value.value, b = (int)kv.Value.valueBase;
            c.CoreTypeProperties[kv.Key.ToString()] = new CoreTypeProperties
            {
                Quality = v, OfflineIncome = v, SkillAdd = v, MagicCaveNum = v, LuckOfMiner = v, LuckOfChest = v,
                GoldEquip = v, DamageEquip = v, MoveSpeedEquip = v, AttackSpeedEquip = kv.Key == GlobalConfig.CoreType.CoreGiant ? (int)kv.Value.valueSub : v,
                Gold = b, Damage = b, MoveSpeed = b, AttackSpeed = b,
            };
        }
        foreach (var kv in GameConfig.minerConfigDic)
        {
            Protocol.MinerConfig m = new Protocol.MinerConfig { Attack = kv.Value.attackK, WalkSpeed = kv.Value.walkSpeed, AttackSpeed = kv.Value.attackSpeed, AttackRange = kv.Value.attackRange };
            if (kv.Value.starValue != null)
            {
                m.StarValue.Add(kv.Value.starValue);
            }
            c.MinerConfig[kv.Key.ToString()] = m;
        }
        // Skills: cool-down in seconds, the leader's level that unlocks it, and its value (gold
        // multiple of a mine, floors of the craze buff, minutes of fast time).
        c.SkillConfig["Dig"] = new Protocol.SkillConfig { Cd = 60, UnlockLevel = 1, Value = 10 };
        c.SkillConfig["Craze"] = new Protocol.SkillConfig { Cd = 120, UnlockLevel = 5, Value = 3 };
        c.SkillConfig["FastTime"] = new Protocol.SkillConfig { Cd = 600, UnlockLevel = 10, Value = 60 };
        // Items 0..35: GlobalGame.activeItemListWithLayer unlocks two types per itemLayerOffset floors.
        for (int i = 0; i < 36; i++)
        {
            ItemConfg item = new ItemConfg { Type = i, BuffType = i % 4, Layer = Math.Max(0, ((i - 1) / 2 - 2) * GameConfig.itemLayerOffset) };
            foreach (var kv in GameConfig.countScaleOfItemByQuality)
            {
                item.ValueDic[(int)kv.Key] = kv.Value * (1 + i / 4);
            }
            c.ItemsConfg[i] = item;
        }
        // The shop's products, one per product type, and those an ad pays for.
        foreach (GameConfig.PayConfig p in GameConfig.payConfigList.Concat(new[]
        {
            new GameConfig.PayConfig(GlobalConfig.PayType.Diamond, GlobalConfig.PayProductType.Diamond, "MineLost_DiamondFree", 10, 0, null),
            new GameConfig.PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.Star, null, 0, 0, null),
            new GameConfig.PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.Offline, null, 0, 0, null),
            new GameConfig.PayConfig(GlobalConfig.PayType.Native, GlobalConfig.PayProductType.Reborn, null, 0, 0, null),
        }))
        {
            if (p.productType != GlobalConfig.PayProductType.None && c.PayConfigs.Any(x => x.ProductType == (int)p.productType))
            {
                continue;
            }
            PayConfigItem item = new PayConfigItem { PayType = (int)Group(p), ProductType = (int)p.productType, Id = p.id ?? "", Value1 = p.value1, Value2 = p.value2 };
            if (p.priceDic != null)
            {
                foreach (var kv in p.priceDic)
                {
                    item.PriceMap[(int)kv.Key] = kv.Value;
                }
            }
            c.PayConfigs.Add(item);
        }
        return c;
    }

    // The shop files products by the groups Gift, Diamond, Core and Gold: a paid product goes to its type's group.
    static GlobalConfig.PayType Group(GameConfig.PayConfig p)
    {
        switch (p.productType)
        {
            case GlobalConfig.PayProductType.DiamondBag:
            case GlobalConfig.PayProductType.DiamondDash:
                return GlobalConfig.PayType.Diamond;
            case GlobalConfig.PayProductType.CoreOne:
            case GlobalConfig.PayProductType.CoreBag:
            case GlobalConfig.PayProductType.CoreDash:
                return GlobalConfig.PayType.Core;
            case GlobalConfig.PayProductType.Gift:
                return GlobalConfig.PayType.Gift;
            default:
                return p.payType;
        }
    }

    // A new player: the leader with the gold weapon, three empty teams, every core and auto-sell setting unset.
    static PlayerData NewPlayerData()
    {
        PlayerData d = new PlayerData { Layer = 1, Diamond = 100, WeaponType = (int)GlobalConfig.CoreType.CoreGold, ActiveTeam = 0, CoreCount = 1 };
        d.Miners.Add(new MinerData { Id = 1, Type = 0, Quality = (int)Q.Common, Level = 1, Name = "", Status = true, Value = (int)GameConfig.minerValueWithQualityDic[Q.Common].y });
        for (int i = 0; i < 3; i++)
        {
            d.Teams.Add(new Protocol.TeamData { Id = i });
        }
        foreach (GlobalConfig.CoreType t in Enum.GetValues(typeof(GlobalConfig.CoreType)))
        {
            if (t != GlobalConfig.CoreType.WeaponNone)
            {
                d.CoreItems.Add(new CoreData { CoreType = (int)t, Quality = t == GlobalConfig.CoreType.CoreGold ? (int)Q.Common : (int)Q.None });
            }
        }
        d.AutoSellConfig = new AutoSellConfigData();
        foreach (GlobalConfig.AutoType t in Enum.GetValues(typeof(GlobalConfig.AutoType)))
        {
            for (int q = 1; q <= 4; q++)
            {
                d.AutoSellConfig.Config.Add(new AutoSell { FirstLevelType = (int)t, Quality = q });
            }
        }
        d.SkillManager = new SkillManagerData();
        foreach (SkillType t in Enum.GetValues(typeof(SkillType)))
        {
            d.SkillManager.Skills.Add(new SkillData { SkillType = (int)t });
        }
        return d;
    }
}
