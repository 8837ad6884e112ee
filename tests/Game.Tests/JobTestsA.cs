using System;
using System.Linq;
using EngineHost;
using UnityEngine.UI;
using Xunit;
using static JobTestsB;

// Floor and miner jobs from the start, through the screens' own buttons (JOBS.md 8-23).
[Collection("engine")]
public class JobTestsA
{
    // Runs the game, tapping the tutorial's dialogs away, until the condition holds.
    static bool Play(Func<bool> until, float seconds)
    {
        return Host.RunUntil(() =>
        {
            if (GlobalController.dialogUI.gameObject.activeInHierarchy)
            {
                Host.Device("click DialogUI.nextBT");
            }
            return until();
        }, seconds);
    }

    // Job 11: the floor's mines dug and its secret rooms found, the floor settles into the next one.
    [Fact]
    public void ADugOutFloorSettlesIntoTheNextOne()
    {
        Start.GuestToMain();
        Server().Data.CourseProgress = GlobalData.user.Progress = 20;
        Protocol.RandomRoom first = RoomManager.randomRoom;
        Assert.True(Play(() => RoomManager.randomRoom != first && GlobalGame.loading == GlobalGame.LoadType.Not, 900));
    }

    static string Text(UnityEngine.GameObject g)
    {
        return g.GetComponent<Text>().text;
    }

    [Fact]
    public void EnteringAFloorShowsItsLayerOnTheBanner()
    {
        Start.GuestToMain();
        Assert.True(RoomManager.roomDataMineCount > 0);
        Assert.NotNull(GlobalController.main.player.point);
        string layer = string.Format(GlobalCSV.Translate("Layer"), GlobalData.user.Layer);
        Assert.True(Play(() => Text(GlobalController.bannerUI.text) == layer, 10));
    }

    [Fact]
    public void MinersDigAndDiamondsOrGoldRise()
    {
        Start.GuestToMain();
        long diamonds = GlobalData.user.Diamond;
        ValuePower gold = GlobalData.user.CoinValue;
        int mines = RoomManager.roomDataMineCount;
        Assert.True(Play(() => RoomManager.roomDataMineCount < mines && (GlobalData.user.Diamond > diamonds || GlobalData.user.CoinValue > gold), 60));
    }

    [Fact]
    public void AMinerFoundOnTheMapJoinsTheFoundList()
    {
        Start.GuestToMain();
        Assert.True(Play(() => GlobalData.minersNone.Count > 0, 200));
        Protocol.MinerData record = Stand.Users.ById(GlobalPrefs.Account()).Data.Miners.First(m => m.Id == GlobalData.minersNone[0].Id);
        Assert.False(record.Status);
    }

    // Three found rare miners on the server, shown by the miner event.
    static User Found()
    {
        Start.GuestToMain();
        User u = Server();
        u.Data.Diamond = 1000;
        for (int i = 0; i < 3; i++)
        {
            Stand.Miner(u, 900 + i, GlobalConfig.QualityType.Rare, false);
        }
        Reload();
        GlobalController.eventsUI.RefreshMiners(true);
        return u;
    }

    static int Hired(User u)
    {
        return u.Data.Miners.Count(m => m.Id >= 900 && m.Status);
    }

    [Fact]
    public void FoundMinersHireOneThenTheRestInABatch()
    {
        User u = Found();
        Click("eventMiner");
        Click("MinerInfoUI.hireBT");
        Assert.True(Host.RunUntil(() => Hired(u) == 1 && GlobalData.minersNone.Count == 2, 10));
        Assert.True(u.Data.Diamond < 1000);
        Click("eventMiner");
        Click("MinerInfoUI.batchBT");
        Click("BatchUI.buyBT");
        Assert.True(Host.RunUntil(() => Hired(u) == 3 && GlobalData.minersNone.Count == 0, 10));
        Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
    }

    [Fact]
    public void FoundMinersSellOneThenTheRestInABatch()
    {
        User u = Found();
        Click("eventMiner");
        Click("MinerInfoUI.sellBT");
        Assert.True(Host.RunUntil(() => u.Data.Miners.Count(m => m.Id >= 900) == 2 && GlobalData.minersNone.Count == 2, 10));
        Click("eventMiner");
        Click("MinerInfoUI.batchBT");
        Click("BatchUI.sellBT");
        Assert.True(Host.RunUntil(() => u.Data.Miners.Count(m => m.Id >= 900) == 0 && GlobalData.minersNone.Count == 0, 10));
    }

    [Fact]
    public void AMinerIsRenamedFromItsNameField()
    {
        User u = Found();
        MinerDataNew shown = GlobalData.minersNone[GlobalData.minersNone.Count - 1];
        Click("eventMiner");
        Assert.StartsWith("typed", Host.Device("type MinerInfoUI.minerNameInput Digger"));
        Assert.True(Host.RunUntil(() => u.Data.Miners.First(m => m.Id == shown.Id).Name.EndsWith("Digger") && shown.Name == "@Digger", 10));
    }

    [Fact]
    public void TheFloorWidgetOpensTheDifficultyPanelAndAutoBattleToggles()
    {
        Start.GuestToMain();
        Assert.Equal(string.Format(GlobalCSV.Translate("Layer"), GlobalData.user.Layer), Text(GlobalController.mainUI.floorUI.GetComponent<FloorUI>().floorText));
        Assert.False(GlobalController.difficultyUI.gameObject.activeSelf);
        Click("MainUI.floorUI");
        Assert.True(GlobalController.difficultyUI.gameObject.activeSelf);
        Assert.Contains("DifficultyUI.floorUI(Clone)", Host.Device("list"));
        Click("DifficultyUI");
        Assert.False(GlobalController.difficultyUI.gameObject.activeSelf);

        // Auto battle is offered once the gift is bought.
        GlobalData.user.Gift = true;
        GlobalController.mainUI.UpdateAutoBattle();
        bool auto = GlobalGame.autoBattle;
        Click("MainUI.autoBattleBT");
        Assert.NotEqual(auto, GlobalGame.autoBattle);
        Assert.Equal(GlobalGame.autoBattle, GlobalController.mainUI.autoBattleIcon.activeSelf);
    }
}
