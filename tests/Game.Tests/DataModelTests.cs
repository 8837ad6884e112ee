/*
 * Checks ValuePower on its own, then GlobalData.Init against a hand-built PlayerData. A ValuePower
 * holds a value and a power of ten. The asserts show that its arithmetic keeps the value to at
 * most fifteen digits and moves the excess into the power. Its string form shortens big numbers
 * with a unit suffix. The GlobalData part covers how Init sorts the player's miners, chests,
 * items, cores, teams, auto-sell settings and buffs into the lookups that the screens read.
 */
using Xunit;

public class DataModelTests
{
    [Fact]
    public void ValuePowerArithmeticCarriesIntoThePower()
    {
        // 999999999999999 + 1 = 10^15, which has sixteen digits. It is stored as value 10^14 with
        // power 1.
        ValuePower big = new ValuePower(999999999999999) + new ValuePower(1);
        Assert.Equal(100000000000000, big.value);
        Assert.Equal(1, big.power);

        // 99999999 × 99999999 = 9999999800000001 with power 10 + 10 = 20. That is sixteen digits,
        // so one digit drops into the power: 999999980000000 with power 21.
        ValuePower product = new ValuePower(99999999L, 10) * new ValuePower(99999999L, 10);
        Assert.Equal(999999980000000, product.value);
        Assert.Equal(21, product.power);

        // Multiplying by a float keeps one decimal by lowering the power: 3 × 0.5 = 1.5 is stored
        // as 15 with power -1.
        Assert.Equal(new ValuePower(15, -1), new ValuePower(3) * 0.5f);
        Assert.Equal(new ValuePower(12), 4 * new ValuePower(3));
        Assert.Equal(new ValuePower(-3), new ValuePower(7) - new ValuePower(10));
        // Dividing two ValuePowers gives a plain float ratio, not a ValuePower.
        Assert.Equal(0.5f, new ValuePower(1) / new ValuePower(2));
        // 10^20 is compared against 999999999999999 × 10^5, which is just under 10^20, so the
        // comparison holds across different powers.
        Assert.True(new ValuePower(1, 20) >= new ValuePower(999999999999999, 5));
        Assert.True(new ValuePower(-5) < new ValuePower(-4));
        Assert.False(new ValuePower(4) < new ValuePower(4));
    }

    [Fact]
    public void ValuePowerStringForm()
    {
        // Values under 1000 print as plain integers. 1500 prints with two decimals and K.
        Assert.Equal("999", new ValuePower(999).ValuePowerToString());
        Assert.Equal("1.50K", new ValuePower(1500).ValuePowerToString());
        // 1.5 prints as "1": below 1000 the fraction is dropped.
        Assert.Equal("1", (new ValuePower(3) * 0.5f).ValuePowerToString());
        // 123 × 10^13 = 1.23 × 10^15 prints with aa, and 10^20 = 100 × 10^18 prints with ab. So
        // each suffix covers three more powers of ten.
        Assert.Equal("1.23aa", new ValuePower(123, 13).ValuePowerToString());
        Assert.Equal("100.00ab", new ValuePower(1, 20).ValuePowerToString());
        Assert.Equal("-3", GlobalConfig.ValuePowerToString(new ValuePower(-3)));
    }
}

[Collection("engine")]
public class GlobalDataTests
{
    /// <summary>
    /// The input is chosen to hit each branch of Init once: working and idle miners, a chest with
    /// an item pool, an item stack, a core, two teams listed out of order, a buff and an auto-sell
    /// rule.
    /// </summary>
    static Protocol.PlayerData Player()
    {
        var p = new Protocol.PlayerData { Layer = 95, Diamond = 50, GoldValue = 7, GoldPower = 3, ActiveTeam = 1, MagicCaveNum = 2 };
        p.Miners.Add(new Protocol.MinerData { Id = 1, Type = 0, Quality = 1, Level = 12, Status = true });
        p.Miners.Add(new Protocol.MinerData { Id = 2, Type = 2, Quality = 3, Level = 4, Status = true });
        p.Miners.Add(new Protocol.MinerData { Id = 3, Type = 1, Quality = 2, Level = 1, Status = false });
        p.Chests.Add(new Protocol.ChestData { Id = 8, Quality = 4, Layer = 90, ItemTypePool = { 5, 6 } });
        p.Items.Add(new Protocol.ItemInfo { ItemType = 5, Quality = 2, Num = 3 });
        p.CoreItems.Add(new Protocol.CoreData { CoreType = 103, Quality = 2 });
        p.Teams.Add(new Protocol.TeamData { Id = 1, MinerIds = { 2 } });
        p.Teams.Add(new Protocol.TeamData { Id = 0 });
        p.Buffs.Add(new Protocol.BuffData { BuffType = 0, Value = 25, Layer = 3 });
        p.AutoSellConfig = new Protocol.AutoSellConfigData { Config = { new Protocol.AutoSell { FirstLevelType = 1, Quality = 1, IsAutoSell = true } } };
        return p;
    }

    [Fact]
    public void InitFillsWhatTheScreensRead()
    {
        GlobalData.Init(Player());
        Assert.Equal(1, GlobalData.me.Id);
        // Only miners with Status true go into miners. Miner 3, whose Status is false, lands in
        // minersNone and is filed under Gold/Rare by type and quality.
        Assert.Equal(new[] { 1, 2 }, GlobalData.miners.ConvertAll(m => m.Id));
        Assert.Equal(3, Assert.Single(GlobalData.minersNone).Id);
        Assert.Same(GlobalData.minersNone[0], Assert.Single(GlobalData.minersDic[GlobalConfig.MinerType.Gold][GlobalConfig.QualityType.Rare]));
        ChestDataNew chest = Assert.Single(GlobalData.chestsList);
        // Chest quality 4 is filed as Legendary, and its ItemTypePool becomes ItemList.
        Assert.Same(chest, Assert.Single(GlobalData.chestsDic[GlobalConfig.QualityType.Legendary]));
        Assert.Equal(new[] { (GlobalConfig.ItemType)5, (GlobalConfig.ItemType)6 }, chest.ItemList);
        Assert.Equal(3, GlobalData.itemsDic[(GlobalConfig.ItemType)5][GlobalConfig.QualityType.Rare].Count);
        // itemsDic also holds empty entries for qualities the player has none of.
        Assert.Equal(0, GlobalData.itemsDic[(GlobalConfig.ItemType)5][GlobalConfig.QualityType.Epic].Count);
        Assert.Equal(GlobalConfig.QualityType.Rare, GlobalData.coreDic[GlobalConfig.CoreType.CoreTreasureMap].Quality);
        // Cores the player lacks are still listed, at quality None.
        Assert.Equal(GlobalConfig.QualityType.None, GlobalData.coreDic[GlobalConfig.CoreType.CoreKey].Quality);
        Assert.True(GlobalData.hasCore);
        // Teams are ordered by id, so ActiveTeam 1 is index 1 even though team 1 came first in the
        // data.
        Assert.Equal(new[] { 0, 1 }, GlobalData.teamList.ConvertAll(t => t.Id));
        Assert.Equal(1, GlobalData.user.TeamIndex);
        Assert.Equal(new[] { 2 }, GlobalData.teamList[GlobalData.user.TeamIndex].TeamList);
        Assert.Equal(3, GlobalData.user.TeamCount);
        Assert.True(GlobalData.autoDic[GlobalConfig.AutoType.Miner][GlobalConfig.QualityType.Common].IsAuto);
        Assert.False(GlobalData.autoDic[GlobalConfig.AutoType.Chest][GlobalConfig.QualityType.Common].IsAuto);
        Assert.Equal(GlobalConfig.BuffType.Craze, Assert.Single(GlobalData.buffsList).Type);
        Assert.Equal(95, GlobalData.user.LayerAll());
        // GoldValue 7 with GoldPower 3 is 7000, which prints as "7.00K".
        Assert.Equal("7.00K", GlobalData.user.CoinValue.ValuePowerToString());
        // MagicCaveNum shows up as the user's Event count.
        Assert.Equal(2, GlobalData.user.Event);
    }

    [Fact]
    public void TeamAddMinerRefusesAFullTeamAndAMinerAlreadyIn()
    {
        GlobalData.Init(Player());
        // TeamCount is lowered to 2 so that team 1, which already holds miner 2, has exactly one
        // free slot.
        GlobalData.user.TeamCount = 2;
        MinerDataNew second = GlobalData.miners[1];
        // Miner 2 is already in team 1, so adding it there again is refused.
        Assert.False(GlobalData.TeamAddMiner(second, 1));
        Assert.True(GlobalData.TeamAddMiner(GlobalData.me, 1));
        // After me joins, team 1 is full, so the idle miner is refused.
        Assert.False(GlobalData.TeamAddMiner(GlobalData.minersNone[0], 1));
        Assert.Equal(new[] { 2, 1 }, GlobalData.teamList[1].TeamList);
        // A miner that is in team 1 can still be added to team 0.
        Assert.True(GlobalData.TeamAddMiner(second, 0));
    }
}
