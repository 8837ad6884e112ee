/*
 * Tests drive the running game through the same buttons a player presses. Each test first reaches
 * play, then edits the server's User record and calls Reload so the client takes it up. It then
 * clicks named controls and polls Host.RunUntil, which takes a condition and a timeout. Boss and
 * Lost share the setup and the revive wait across the three boss tests. Most tests end by checking
 * that the server record (u.Data) and the client copy (GlobalData.user) agree.
 */
using System;
using EngineHost;
using Xunit;
using static JobTestsB;

// The boss, the magic cave and the account switch from the start, through the screens' own buttons.
[Collection("engine")]
public class JobTestsE
{
    // All pieces collected: the battle button takes the player into the boss room, where the leader fights at a level.
    static User Boss(long diamond, int level)
    {
        JobTestsC.Playing();
        User u = Server();
        u.Data.PieceNum = GameConfig.pieceDiamondCount;
        u.Data.Diamond = diamond;
        Reload();
        // After Reload the main screen's pieces are refreshed from the new data, so the battle
        // button is clicked against the full piece count set just above.
        GlobalController.mainUI.UpdatePiecesActive();
        Click("MainUI.battleBT");
        // The boss room is room type 2; the test also waits for the load to finish so later steps
        // act on a ready room.
        Assert.True(Host.RunUntil(() => RoomManager.randomRoom.Type == 2 && GlobalGame.bossBattle && GlobalGame.loading == GlobalGame.LoadType.Not, 30));
        // The level is set only once the room has loaded, on the live player's data; the tests
        // pass 100 to win the fight and 1 to lose it.
        GlobalController.main.player.data.Level = level;
        return u;
    }

    [Fact]
    public void TheBossIsBeatenForDiamondsAndACore()
    {
        // The player has no spare diamonds and a strong leader, so the fight ends in a win without
        // any input.
        User u = Boss(0, 100);
        int layer = u.Data.Layer, cores = u.Data.CoreCount;
        long diamond = u.Data.Diamond;
        // A win shows up as the layer rising by one; waiting for loading to end makes the reward
        // checks below read settled values.
        Assert.True(Host.RunUntil(() => u.Data.Layer == layer + 1 && GlobalGame.loading == GlobalGame.LoadType.Not, 30));
        Assert.True(u.Data.Diamond > diamond && u.Data.CoreCount == cores + 1);
        Assert.Equal(u.Data.CoreCount, GlobalData.user.CoreCount);
        Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
        // The beaten boss's point has turned into the stair.
        Assert.Equal(GlobalConfig.PointType.Stair, RoomManager.bossPoint.type);
        Assert.False(GlobalController.rebornUI.gameObject.activeSelf);
    }

    // The battle's time runs out: the revive panel shows (its buttons join on its first frame).
    static void Lost()
    {
        Assert.True(Host.RunUntil(() => GlobalController.rebornUI.gameObject.activeSelf, 30));
        Host.Step();
    }

    [Fact]
    public void ALostBossBattleIsRevivedForDiamonds()
    {
        User u = Boss(1000, 1);
        Lost();
        Click("RebornUI.rebornBT");
        Assert.True(Host.RunUntil(() => !GlobalController.rebornUI.gameObject.activeSelf && GlobalGame.bossBattle, 10));
        // Reviving costs ten diamonds per layer: on layer 3 the player pays 30 and keeps 970.
        Assert.Equal(1000 - 10 * u.Data.Layer, u.Data.Diamond);
        Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
        // The revived fight restarts its timer at the base duration, compared to one decimal
        // place.
        Assert.Equal(GameConfig.battleDurationBase, GlobalGame.bossDurationCurrent, 1);
    }

    [Fact]
    public void WithoutDiamondsALostBossBattleIsGivenUp()
    {
        User u = Boss(0, 1);
        int layer = u.Data.Layer;
        Lost();
        // The device listing marks the revive button as not interactable, since the player holds
        // no diamonds.
        Assert.Contains("RebornUI.rebornBT (not interactable)", Host.Device("list"));
        Click("RebornUI.giveupBT");
        // Giving up loads a normal room (type 0), which can take longer than the other waits,
        // hence 60.
        Assert.True(Host.RunUntil(() => RoomManager.randomRoom.Type == 0 && GlobalGame.loading == GlobalGame.LoadType.Not, 60));
        Assert.False(GlobalController.rebornUI.gameObject.activeSelf);
        // Giving up costs no layer.
        Assert.Equal(layer, u.Data.Layer);
    }

    [Fact]
    public void TheMagicCavePaysTheChosenReward()
    {
        JobTestsC.Playing();
        User u = Server();
        // A large stock of cave uses lets the loop keep drawing until the diamond world turns up.
        u.Data.MagicCaveNum = 150;
        Reload();
        // Forces the cave event to show before it is clicked.
        GlobalController.eventsUI.RefreshCave(true);
        CaveEnterUI cave = GlobalController.caveEnterUI;
        // The server picks the cave's event: each is chosen through and closed until the diamond world comes.
        while (true)
        {
            int left = u.Data.MagicCaveNum;
            Click("eventCave");
            Assert.True(Host.RunUntil(() => Start.Shows("caveBT0"), 10));
            // Each entry spends exactly one cave use on the server, and the client's Event count
            // mirrors it.
            Assert.Equal(left - 1, u.Data.MagicCaveNum);
            Assert.Equal(u.Data.MagicCaveNum, GlobalData.user.Event);
            // The event type is read before choosing, because the choice resets it to 0, as the
            // next assertion shows.
            bool diamonds = u.Data.MagicCaveEventType == (int)GlobalConfig.EventType.DiamondWorld;
            long diamond = u.Data.Diamond;
            Click("caveBT0/EventBT.button");
            Assert.True(Host.RunUntil(() => cave.okBT.interactable, 10));
            Assert.Equal(0, u.Data.MagicCaveEventType);
            Click("CaveEnterUI.okBT");
            // After OK the game has left cave mode and the panel is closed.
            Assert.False(GlobalGame.isCave || cave.gameObject.activeSelf);
            if (diamonds)
            {
                Assert.True(u.Data.Diamond > diamond);
                Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
                // The loop only ends here; any other event is closed and the cave entered again.
                return;
            }
        }
    }

    [Fact]
    public void ACaveTheServerNoLongerHoldsIsRefused()
    {
        JobTestsC.Playing();
        // Only the client's count is set; the server record is untouched, so the server refuses
        // the cave and the client resets its count to 0 and shows the tip.
        GlobalData.user.Event = 1;
        GlobalController.eventsUI.RefreshCave(true);
        Click("eventCave");
        Assert.True(Host.RunUntil(() => !GlobalGame.isCave, 10));
        Assert.Equal(0, GlobalData.user.Event);
        Assert.False(GlobalController.caveEnterUI.gameObject.activeSelf);
        Assert.True(Start.Shows(GlobalCSV.Translate("CaveTipLite")));
    }

    [Fact]
    public void TheHeartbeatSetsTheClockAndTheAccountButtonRestartsTheGame()
    {
        Start.GuestToMain();
        uint account = GlobalPrefs.Account();
        Func<long> local = () => GlobalMath.ConvertDateTimeLong(DateTime.Now);
        // Pushes the game clock an hour ahead; the next heartbeat must bring it back within five
        // seconds of the local clock.
        GlobalGame.CheckTimeOffset(local() + 3600);
        Assert.True(Host.RunUntil(() => Math.Abs(GlobalGame.TimeNow() - local()) < 5, GameConfig.heartbeatDuration + 5));
        Bags(3);
        Click("settingAccount");
        Click("AccountUI.accountBT");
        // Pressing the account button stops play at once, before the Init scene reloads.
        Assert.False(GlobalGame.isPlaying);
        // Scene Init again: the title waits for a tap, then the sign-in panel; the guest plays on with the stored account.
        Assert.True(Host.RunUntil(() => Host.Device("click Init").StartsWith("clicked") && Start.Shows("guestBT"), 60));
        // Until the guest button is pressed the game is not loaded.
        Assert.False(GlobalController.isLoad);
        Click("guestBT");
        Assert.True(Host.RunUntil(() => GlobalController.isLoad && GlobalGame.isPlaying, 60));
        // Signing in as guest again keeps the account id stored before the restart.
        Assert.Equal(account, GlobalPrefs.Account());
    }
}
