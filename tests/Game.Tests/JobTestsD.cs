/*
 * Tests here drive miner and team jobs from the bags. Miners signs in as a guest, writes hired
 * miners with ids from 900 into the server record, reloads the player's data and opens the bags on
 * a page. Each test then taps buttons by their paths and waits until both the server record, read
 * through Record, and the game's own lists agree.
 */
using System.Linq;
using EngineHost;
using Protocol;
using Xunit;

// Miner and team jobs from the bags' leader and miner pages, through the screens' own buttons.
[Collection("engine")]
public class JobTestsD
{
    // Hired gold miners 900.. of a quality and star on the server, plenty of diamonds and gold, the bags open on a page.
    static User Miners(int n, GlobalConfig.QualityType q, int page, int star = 0)
    {
        Start.GuestToMain();
        User u = JobTestsB.Server();
        // These large balances make the cost checks exact: a reroll or a star step takes 5
        // diamonds, leaving 100000 - 5.
        u.Data.Diamond = 100000;
        u.Data.GoldValue = 1000000;
        for (int i = 0; i < n; i++)
        {
            // The true argument makes them hired miners; Found in JobTestsA passes false, and its
            // miners stay among the found ones.
            Stand.Miner(u, 900 + i, q, true, star);
        }
        // The game reads the changed record before the bags open.
        JobTestsB.Reload();
        JobTestsB.Bags(page);
        return u;
    }

    static MinerData Record(User u, int id)
    {
        // First throws once the id is gone, so tests that expect a removed miner check with All or
        // DoesNotContain instead.
        return u.Data.Miners.First(m => m.Id == id);
    }

    // How many rows of a kind (minerUI, minerGroupUI) the miner page shows.
    static int Rows(string row)
    {
        // A line counts only as a button under minerTable/ ending, for "minerUI", in
        // "minerUI(Clone)/MinerUI.maskBT", or for "minerGroupUI", in
        // "minerGroupUI(Clone)/MinerGroupUI.mask"; so each row counts once, by its mask.
        return Host.Device("list").Split('\n').Count(l => l.StartsWith("button") && l.Contains("minerTable/") && l.TrimEnd().EndsWith(row + "(Clone)/" + (row == "minerUI" ? "MinerUI.maskBT" : "MinerGroupUI.mask")));
    }

    [Fact]
    public void AMinerAndTheLeaderLevelUp()
    {
        User u = Miners(1, GlobalConfig.QualityType.Common, 1);
        JobTestsB.Click("minerUI(Clone)/MinerUI.upgradeBT");
        Assert.True(Host.RunUntil(() => Record(u, 900).Level == 2, 10));
        JobTestsB.Click("pageBT0");
        // Page 0 is the leader's; the leader's server record is found by GlobalData.me.Id, and the
        // upgrade must both raise its level and spend diamonds.
        int level = GlobalData.me.Level;
        long diamond = u.Data.Diamond;
        JobTestsB.Click("BagLeaderUI.minerUI/MinerUI.upgradeBT");
        Assert.True(Host.RunUntil(() => Record(u, GlobalData.me.Id).Level == level + 1, 10));
        Assert.True(u.Data.Diamond < diamond);
    }

    [Fact]
    public void TheMinerListTurnsTreeOrFlatAndGroupsOpen()
    {
        Miners(2, GlobalConfig.QualityType.Common, 1);
        // The list starts flat; the change button flips the saved preference, so Tree then reads
        // true.
        Assert.False(GlobalPrefs.Tree());
        Assert.True(Rows("minerUI") > 0);
        Assert.Equal(0, Rows("minerGroupUI"));
        JobTestsB.Click("BagMinerUI.minerChangeBT/BagButtonUI.button");
        Assert.True(GlobalPrefs.Tree());
        Assert.Equal(0, Rows("minerUI"));
        Assert.True(Rows("minerGroupUI") > 0);
        // The gold group, first as it has miners, opens on its rows and closes again.
        JobTestsB.Click("minerGroupUI(Clone)/MinerGroupUI.mask");
        HDTableView table = GlobalController.bagsUI.contents[1].GetComponent<BagMinerUI>().tableView.GetComponent<HDTableView>();
        // The wait also needs IsChange to be false before the group's mask is tapped again.
        Assert.True(Host.RunUntil(() => Rows("minerUI") > 0 && !table.IsChange(), 5));
        JobTestsB.Click("minerGroupUI(Clone)/MinerGroupUI.mask");
        Assert.True(Host.RunUntil(() => Rows("minerUI") == 0, 5));
    }

    [Fact]
    public void AMinerJoinsAndLeavesTheTeamAndTheTeamSwitches()
    {
        User u = Miners(2, GlobalConfig.QualityType.Common, 1);
        // The waits read this team's MinerIds on each step.
        Protocol.TeamData team = u.Data.Teams.First(t => t.Id == u.Data.ActiveTeam);
        JobTestsB.Click("minerUI(Clone)/MinerUI.selectBT/SelectBT.button");
        Assert.True(Host.RunUntil(() => team.MinerIds.Count == 1 && GlobalData.teamList[GlobalData.user.TeamIndex].TeamList.Count == 1, 10));
        // The team is full: the other miner's row cannot join.
        Host.Step();
        Assert.Contains("MinerUI.selectBT/SelectBT.button (not interactable)", Host.Device("list"));
        // The same path taps again, taking the miner out and emptying the team on both sides.
        JobTestsB.Click("minerUI(Clone)/MinerUI.selectBT/SelectBT.button");
        Assert.True(Host.RunUntil(() => team.MinerIds.Count == 0 && GlobalData.teamList[GlobalData.user.TeamIndex].TeamList.Count == 0, 10));
        JobTestsB.Click("teamBT1/BagButtonUI.button");
        // Switching to team 1 leaves that team's button not interactable, as it is the active one.
        Assert.True(Host.RunUntil(() => u.Data.ActiveTeam == 1 && GlobalData.user.TeamIndex == 1, 10));
        Assert.Contains("teamBT1/BagButtonUI.button (not interactable)", Host.Device("list"));
    }

    [Fact]
    public void AMinersValueRerollsFromItsDetails()
    {
        User u = Miners(1, GlobalConfig.QualityType.Rare, 1);
        JobTestsB.Click("minerUI(Clone)/MinerUI.maskBT");
        JobTestsB.Click("MinerInfoUI.rerollBT");
        // The client's diamonds must drop by 5 and the shown value change before the server's
        // value is compared.
        Assert.True(Host.RunUntil(() => GlobalData.user.Diamond == 100000 - 5 && GlobalData.miners.First(m => m.Id == 900).Value > 1, 10));
        Assert.Equal(Record(u, 900).Value, GlobalData.miners.First(m => m.Id == 900).Value);
        Assert.Equal(100000 - 5, u.Data.Diamond);
        // Too few diamonds: the button is off.
        GlobalData.user.Diamond = 4;
        Host.Step();
        Assert.Contains("MinerInfoUI.rerollBT (not interactable)", Host.Device("list"));
    }

    [Fact]
    public void AMinersStarRisesWithAnotherMiner()
    {
        User u = Miners(2, GlobalConfig.QualityType.Common, 1);
        JobTestsB.Click("minerUI(Clone)/MinerUI.maskBT");
        JobTestsB.Click("MinerInfoUI.starBT");
        // Nothing chosen to consume: no request.
        JobTestsB.Click("MinerStarUI.starBT");
        // No tip shows, so no request went out.
        Assert.False(Start.Shows("TipUI.button"));
        // The star cell picks the other miner, 901, to be consumed; the tip is confirmed after the
        // star button.
        JobTestsB.Click("minerStarCell(Clone)");
        JobTestsB.Click("MinerStarUI.starBT");
        JobTestsB.Click("TipUI.button");
        Assert.True(Host.RunUntil(() => GlobalData.miners.All(m => m.Id != 901) && GlobalData.user.Diamond == 100000 - 5, 10));
        Assert.Equal(1, Record(u, 900).Star);
        Assert.Equal(1, GlobalData.miners.First(m => m.Id == 900).Star);
        Assert.DoesNotContain(u.Data.Miners, m => m.Id == 901);
    }

    [Fact]
    public void AMinerAtFullStarsRisesInQuality()
    {
        // At GameConfig.minerStarMax stars the star button raises quality instead: Rare moves up
        // one and stars reset to 0.
        User u = Miners(1, GlobalConfig.QualityType.Rare, 1, GameConfig.minerStarMax);
        JobTestsB.Click("minerUI(Clone)/MinerUI.maskBT");
        JobTestsB.Click("MinerInfoUI.starBT");
        JobTestsB.Click("TipUI.button");
        MinerDataNew shown = GlobalData.miners.First(m => m.Id == 900);
        Assert.True(Host.RunUntil(() => shown.Quality == GlobalConfig.QualityType.Rare + 1 && shown.Star == 0, 10));
        Assert.Equal((int)shown.Quality, Record(u, 900).Quality);
        // A legendary miner at full stars has nowhere to go.
        shown.Quality = GlobalConfig.QualityType.Legendary;
        shown.Star = GameConfig.minerStarMax;
        JobTestsB.Click("MinerInfoUI.closeBT");
        JobTestsB.Click("minerUI(Clone)/MinerUI.maskBT");
        Assert.Contains("MinerInfoUI.starBT (not interactable)", Host.Device("list"));
    }
}
