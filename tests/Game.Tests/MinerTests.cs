/*
 * Tests the miner and team requests against the game server through Stand. Each test signs in,
 * seeds miners with Stand.Miner, and sends one request at a time through Stand.Ask, which returns
 * the server's reply. A non-zero Br.Code marks a refusal. Stand.Reload then refreshes the client's
 * globals to show what the server kept. Mine looks a miner up on the client after such a reload.
 */
using System.Collections.Generic;
using System.Linq;
using Protocol;
using Xunit;
using Q = GlobalConfig.QualityType;

// Miners and teams against the game server stand-in, at the prices the client's screens show.
[Collection("engine")]
public class MinerTests
{
    static MinerDataNew Mine(int id)
    {
        // Searches both the hired miners and the found ones; null means the id is in neither,
        // which the sell and star tests use to show a miner is gone.
        return GlobalData.miners.Concat(GlobalData.minersNone).FirstOrDefault(m => m.Id == id);
    }

    [Fact]
    public void TheLeaderLevelsUpForDiamonds()
    {
        User u = Stand.SignIn();
        // An unknown miner id is refused.
        Assert.NotEqual(0, Stand.Ask<MinerUpgradeResp>(cb => MinerUpgradeModel.Request(999, 1, cb)).Br.Code);
        // Asking for four levels leaves the leader at level 5, and the reply carries a team size
        // of 2.
        MinerUpgradeResp r = Stand.Ask<MinerUpgradeResp>(cb => MinerUpgradeModel.Request(1, 4, cb));
        Assert.Equal(5, r.MinerData.Level);
        Assert.Equal(2, r.TeamMaxMinerCnt);
        // With no diamonds, the next upgrade must be refused.
        u.Data.Diamond = 0;
        // Refused, the reply still carries the team size, which the game takes from every reply.
        MinerUpgradeResp refused = Stand.Ask<MinerUpgradeResp>(cb => MinerUpgradeModel.Request(1, 1, cb));
        Assert.NotEqual(0, refused.Br.Code);
        Assert.Equal(2, refused.TeamMaxMinerCnt);
        Stand.Reload();
        // After the reload the client holds the level and team size from the accepted upgrade, not
        // from the refusal.
        Assert.Equal(5, GlobalData.me.Level);
        Assert.Equal(2, GlobalData.user.TeamCount);
    }

    [Fact]
    public void AFoundMinerIsHiredIntoTheTeamForDiamonds()
    {
        User u = Stand.SignIn();
        // Both miners are found but not yet hired; the last argument says whether the miner is
        // hired.
        Stand.Miner(u, 50, Q.Rare, false);
        Stand.Miner(u, 51, Q.Legendary, false);
        // Hiring the legendary miner is refused, and so is an unknown id.
        Assert.NotEqual(0, Stand.Ask<HireMinerResp>(cb => HireMinerModel.Request(new List<int> { 51 }, cb)).Br.Code);
        Assert.NotEqual(0, Stand.Ask<HireMinerResp>(cb => HireMinerModel.Request(new List<int> { 999 }, cb)).Br.Code);
        HireMinerResp r = Stand.Ask<HireMinerResp>(cb => HireMinerModel.Request(new List<int> { 50 }, cb));
        // Hiring the rare miner costs 25 diamonds and places it in team 0.
        Assert.Equal(25, r.DiamondCost);
        Assert.Equal(0, r.HiredMiners.Single().TeamId);
        Stand.Reload();
        // 75 left after paying 25 means the signed-in player starts with 100 diamonds.
        Assert.Equal(75, GlobalData.user.Diamond);
        Assert.Contains(50, GlobalData.teamList[0].TeamList);
        Assert.True(Mine(50).Status);
        // The refused miner stays unhired.
        Assert.False(Mine(51).Status);
    }

    [Fact]
    public void TeamsTakeAndGiveBackMiners()
    {
        User u = Stand.SignIn();
        Stand.Miner(u, 52, Q.Common, true);
        Assert.Equal(0, Stand.Ask<AddMinerToTeamResp>(cb => AddMinerToTeamModel.Request(52, 1, cb)).Br.Code);
        // Adding the same miner to the same team twice is refused the second time.
        Assert.NotEqual(0, Stand.Ask<AddMinerToTeamResp>(cb => AddMinerToTeamModel.Request(52, 1, cb)).Br.Code);
        Stand.Reload();
        Assert.Contains(52, GlobalData.teamList[1].TeamList);
        Assert.Equal(0, Stand.Ask<RemoveMinerFromTeamResp>(cb => RemoveMinerFromTeamModel.Request(52, 1, cb)).Br.Code);
        // Removing it twice is refused the same way.
        Assert.NotEqual(0, Stand.Ask<RemoveMinerFromTeamResp>(cb => RemoveMinerFromTeamModel.Request(52, 1, cb)).Br.Code);
        Assert.Equal(2, Stand.Ask<SwitchTeamResp>(cb => SwitchTeamModel.Request(2, cb)).ActiveTeamId);
        // Switching to team 2 is answered with that id; team 9 is refused.
        Assert.NotEqual(0, Stand.Ask<SwitchTeamResp>(cb => SwitchTeamModel.Request(9, cb)).Br.Code);
        Stand.Reload();
        Assert.Empty(GlobalData.teamList[1].TeamList);
        Assert.Equal(2, GlobalData.user.TeamIndex);
    }

    [Fact]
    public void MinersSellForTheirQualityAndStars()
    {
        User u = Stand.SignIn();
        // A rare miner with one star.
        Stand.Miner(u, 53, Q.Rare, true, 1);
        Assert.NotEqual(0, Stand.Ask<SellMinerResp>(cb => SellMinerModel.Request(new List<int> { 999 }, cb)).Br.Code);
        // The rare one-star miner sells for 10 diamonds, so the reload shows 100 + 10 = 110.
        Assert.Equal(10, Stand.Ask<SellMinerResp>(cb => SellMinerModel.Request(new List<int> { 53 }, cb)).Diamond);
        Stand.Reload();
        Assert.Equal(110, GlobalData.user.Diamond);
        Assert.Null(Mine(53));
    }

    [Fact]
    public void AMinerIsRenamed()
    {
        User u = Stand.SignIn();
        Stand.Miner(u, 54, Q.Common, true);
        Assert.NotEqual(0, Stand.Ask<RenameMinerResp>(cb => RenameMinerModel.Request(999, "Bob", cb)).Br.Code);
        Assert.Equal(0, Stand.Ask<RenameMinerResp>(cb => RenameMinerModel.Request(54, "Bob", cb)).Br.Code);
        Stand.Reload();
        // The stored name comes back with an @ in front of the name given.
        Assert.Equal("@Bob", Mine(54).Name);
    }

    [Fact]
    public void ARerollStaysInTheQualitysRangeForDiamonds()
    {
        User u = Stand.SignIn();
        // Starts the epic miner at 51, the bottom of the range the reroll must keep to.
        Stand.Miner(u, 55, Q.Epic, true).Value = 51;
        RerollMinerValueResp r = Stand.Ask<RerollMinerValueResp>(cb => RerollMinerValueModel.Request(55, cb));
        Assert.Equal(25, r.Cost);
        Assert.InRange(r.MinerData.Value, 51, 75);
        u.Data.Diamond = 0;
        // At zero diamonds a second reroll is refused, so the value from the first reroll is the
        // one the reload shows.
        Assert.NotEqual(0, Stand.Ask<RerollMinerValueResp>(cb => RerollMinerValueModel.Request(55, cb)).Br.Code);
        Stand.Reload();
        Assert.Equal(r.MinerData.Value, Mine(55).Value);
    }

    [Fact]
    public void StarsCostMinersAndDiamondsAndFullStarsRaiseTheQuality()
    {
        User u = Stand.SignIn();
        Stand.Miner(u, 56, Q.Common, true);
        Stand.Miner(u, 57, Q.Common, true);
        // Miner 58 starts at full stars; 56 and 57 start with none.
        Stand.Miner(u, 58, Q.Common, true, GameConfig.minerStarMax);
        // A quality upgrade without full stars is refused.
        Assert.NotEqual(0, Stand.Ask<UpgradeMinerQualityResp>(cb => UpgradeMinerQualityModel.Request(56, cb)).Br.Code);
        UpgradeMinerStarResp star = Stand.Ask<UpgradeMinerStarResp>(cb => UpgradeMinerStarModel.Request(56, new List<int> { 57 }, cb));
        // Adding a star to 56 uses up 57 and costs 5 diamonds.
        Assert.Equal(5, star.Diamond);
        UpgradeMinerQualityResp quality = Stand.Ask<UpgradeMinerQualityResp>(cb => UpgradeMinerQualityModel.Request(58, cb));
        // At full stars the quality rises from Common to Rare, and the stars start again at 0.
        Assert.Equal((int)Q.Rare, quality.Miner.Quality);
        u.Data.Diamond = 0;
        // At zero diamonds and with no miner to use up, a star upgrade is refused.
        Assert.NotEqual(0, Stand.Ask<UpgradeMinerStarResp>(cb => UpgradeMinerStarModel.Request(56, new List<int>(), cb)).Br.Code);
        Stand.Reload();
        Assert.Equal(1, Mine(56).Star);
        Assert.Null(Mine(57));
        Assert.Equal(Q.Rare, Mine(58).Quality);
        Assert.Equal(0, Mine(58).Star);
    }

    [Fact]
    public void AutoSellIsSwitched()
    {
        Stand.SignIn();
        // The rare miner's auto-sell entry is sent as the client already holds it; after the
        // reload the client shows it switched on.
        AutoData auto = GlobalData.autoDic[GlobalConfig.AutoType.Miner][Q.Rare];
        Assert.Equal(0, Stand.Ask<ConfigAutoSellResp>(cb => ConfigAutoSellModel.Request(auto, cb)).Br.Code);
        Stand.Reload();
        Assert.True(GlobalData.autoDic[GlobalConfig.AutoType.Miner][Q.Rare].IsAuto);
    }
}
