using System;
using System.Linq;
using EngineHost;
using UnityEngine.UI;
using Xunit;
using static JobTestsB;

// Floor and miner jobs from the start, through the screens' own buttons.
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

    // The first floors as a new player meets them: the guide's dialogs tapped on, the leader upgraded and the skill used
    // from their buttons now and then. The trapped miner is rescued, joins the found ones and talks; the pieces are
    // collected over the floors; the boss is fought from the battle button (given up when lost) until floor 2.
    [Fact]
    public void ANewPlayerRescuesTheTrappedMinerCollectsThePiecesAndBeatsTheBoss()
    {
        Start.GuestToMain();
        string floor2 = string.Format(GlobalCSV.Translate("Layer"), 2), rescued = null;
        float next = 0;
        Assert.True(Host.RunUntil(() =>
        {
            UserData u = GlobalData.user;
            if (GlobalController.dialogUI.gameObject.activeInHierarchy)
            {
                if (u.Progress == 9 && rescued == null)
                {
                    rescued = Text(GlobalController.dialogUI.nameText);
                    Assert.Equal(GlobalCSV.NameWithKey(GlobalData.minersNone[0].Name), rescued);
                }
                Host.Device("click DialogUI.nextBT");
            }
            else if (GlobalController.rebornUI.gameObject.activeSelf)
            {
                Host.Device("click RebornUI.giveupBT");
            }
            else if (u.Progress == 3 || u.Progress == 5 || (UnityEngine.Time.time > next && GlobalGame.loading == GlobalGame.LoadType.Not))
            {
                next = UnityEngine.Time.time + 20;
                Upgrade();
            }
            else if (u.ChestOpened >= GameConfig.pieceDiamondCount)
            {
                Host.Device("click MainUI.battleBT");
            }
            return Text(GlobalController.mainUI.floorUI.GetComponent<FloorUI>().floorText) == floor2;
        }, 1200));
        Assert.NotNull(rescued);
        // Back again, the guide goes on past the rescue.
        Start.GuestToMain(true);
        Assert.True(GlobalData.user.Progress >= 10);
    }

    // Past the guide, every floor's map holds a secret room with a miner or a chest; both kinds turn up within a few.
    [Fact]
    public void FloorsAfterTheGuideHoldAFoundMinerOrAChest()
    {
        Start.GuestToMain();
        Server().Data.CourseProgress = 20;
        Start.GuestToMain(true);
        Assert.Empty(GlobalData.minersNone);
        float next = 0;
        Assert.True(Play(() =>
        {
            if (UnityEngine.Time.time > next && GlobalGame.loading == GlobalGame.LoadType.Not)
            {
                next = UnityEngine.Time.time + 20;
                Upgrade();
            }
            return GlobalData.minersNone.Count > 0 && GlobalData.chestsList.Count > 0;
        }, 600));
    }

    // The leader upgraded a few times from the bags, and the skill used.
    static void Upgrade()
    {
        Host.Device("click minersBT");
        for (int i = 0; i < 5; i++)
        {
            Host.Device("click BagLeaderUI.minerUI/MinerUI.upgradeBT");
        }
        Host.Device("click BagsUI.closeBT");
        Host.Device("click SkillUI.iconImage");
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
