/*
 * Tests single cases, each along the path a player's job takes. Most start from the main screen,
 * change the server's User through JobTestsB, reload, and then click the screen's buttons. The
 * rest call one game or config method and check its result.
 */
using System.Linq;
using EngineHost;
using Protocol;
using UnityEngine;
using Xunit;
using Q = GlobalConfig.QualityType;

// The plain slips, each through the path a job takes.
[Collection("engine")]
public class SlipTests
{
    [Fact]
    public void RandomQualityDrawsAboveCommon()
    {
        Host.Reset();
        // Among 200 draws at 5, at least one must be above Common.
        Assert.Contains(Enumerable.Range(0, 200).Select(i => GlobalGame.randomQuality(5)), q => q > Q.Common);
    }

    [Fact]
    public void TheWinTimerChangesTheFloorOnce()
    {
        Start.GuestToMain();
        Assert.True(Host.RunUntil(() => !GlobalGame.IsLoading(), 30));
        Assert.True(GlobalGame.GotoNextLayer(false, true));
        Assert.True(Host.RunUntil(() => !GlobalGame.IsLoading(), 30));
        // Keeps the room array of the new floor to compare against after waiting.
        PointInfo[,] room = RoomManager.roomData;
        // The condition is never true, so this only waits five seconds of frames.
        Host.RunUntil(() => false, 5);
        // The same array after the wait means the floor did not change a second time.
        Assert.Same(room, RoomManager.roomData);
        Assert.False(GlobalGame.IsLoading());
    }

    [Fact]
    public void AFreeBatchOpensWithNoDiamonds()
    {
        User u = JobTestsB.Chests();
        u.Data.Diamond = 0;
        // A rare key core with no diamonds; the batch buy below must still open every chest.
        u.Data.CoreItems.First(c => c.CoreType == (int)GlobalConfig.CoreType.CoreKey).Quality = (int)Q.Rare;
        JobTestsB.Reload();
        JobTestsB.Click("eventChest");
        JobTestsB.Click("ChestInfoUI.batchBT");
        JobTestsB.Click("BatchUI.buyBT");
        Assert.True(Host.RunUntil(() => u.Data.Chests.Count == 0 && GlobalData.chestsList.Count == 0, 10));
        // The opened chests give three items in total.
        Assert.Equal(3, u.Data.Items.Sum(i => i.Num));
    }

    [Fact]
    public void AFreeBatchHiresWithNoDiamonds()
    {
        Start.GuestToMain();
        User u = JobTestsB.Server();
        u.Data.Diamond = 0;
        // A rare contract core with no diamonds; three found rare miners are then hired in one
        // batch.
        u.Data.CoreItems.First(c => c.CoreType == (int)GlobalConfig.CoreType.CoreContract).Quality = (int)Q.Rare;
        for (int i = 0; i < 3; i++)
        {
            Stand.Miner(u, 900 + i, Q.Rare, false);
        }
        JobTestsB.Reload();
        GlobalController.eventsUI.RefreshMiners(true);
        JobTestsB.Click("eventMiner");
        JobTestsB.Click("MinerInfoUI.batchBT");
        JobTestsB.Click("BatchUI.buyBT");
        // All three seeded miners are hired on the server.
        Assert.True(Host.RunUntil(() => u.Data.Miners.Count(m => m.Id >= 900 && m.Status) == 3, 10));
    }

    [Fact]
    public void AnItemFromTheChestScreenCountsOnceInTheBag()
    {
        Start.GuestToMain();
        // A screen-high list: the new row shows below the locked ones.
        GlobalController.bagsUI.contents[2].GetComponent<BagItemUI>().tableView.GetComponent<HDTableView>().viewport.sizeDelta = new UnityEngine.Vector2(600, 2000);
        JobTestsB.Bags(2);
        GlobalConfig.ItemType type = GlobalGame.activeItemListWithLayer(GlobalData.user.LayerAll()).First();
        // One rare item is handed to the chest screen, as if a chest gave it.
        GlobalController.chestOpenUI.Build(new ItemDataNew(type, 1, Q.Rare));
        Host.RunUntil(() => false, 1);
        // Only the new row shows its info text, and it reads ×1, so the item is counted once.
        ItemUI row = Object.FindObjectsOfType<ItemUI>().Single(r => r.infoText.activeSelf);
        Assert.Equal("×1", row.infoText.GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void LockedItemRowsShowCommon()
    {
        Start.GuestToMain();
        JobTestsB.Bags(2);
        ItemUI[] locked = Object.FindObjectsOfType<ItemUI>().Where(r => r.lockImage.activeSelf).ToArray();
        Assert.NotEmpty(locked);
        // Every locked row shows Common quality on its icon.
        Assert.All(locked, r => Assert.Equal(Q.Common, r.itemIconUI.GetComponent<IconUI>().qualityCurrent));
    }

    [Fact]
    public void TheMinerJournalListsTheFiveTypes()
    {
        Stand.SignIn();
        // The journal and its row template come from prefabs loaded from Resources.
        MinerTypeTableView view = Object.Instantiate(Resources.Load<GameObject>("journal")).AddComponent<MinerTypeTableView>();
        view.minerTypeUI = Object.Instantiate(Resources.Load<GameObject>("journalRow"));
        view.minerTypeUI.AddComponent<MinerTypeUI>();
        view.Reload();
        // The journal lists five miner types.
        Assert.Equal(5, view.dataList.Count);
    }

    [Fact]
    public void AConfigWithTwoProductsOfOneTypeLoads()
    {
        Stand.SignIn();
        Config c = Stand.Ask<ClientConfigResp>(ClientConfigModel.Request).Config.Clone();
        // A copy of a diamond bag product with a new id makes two products of the same type.
        PayConfigItem second = c.PayConfigs.First(p => p.ProductType == (int)GlobalConfig.PayProductType.DiamondBag).Clone();
        second.Id = "second";
        c.PayConfigs.Add(second);
        GameConfig.Init(c);
        // Init keeps both products, so its list is as long as the config's.
        Assert.Equal(c.PayConfigs.Count, GameConfig.payConfigList.Count);
    }

    [Fact]
    public void AFailedShareReplyGrantsNothing()
    {
        Start.GuestToMain();
        User u = JobTestsB.Server();
        JobTestsB.Bags(3);
        JobTestsB.Click("settingShare");
        JobTestsB.Click("TipUI.button");
        JobTestsB.Click("shareBT1");
        Assert.True(Host.RunUntil(() => Start.Shows("TipUI.button"), 10));
        JobTestsB.Click("TipUI.button");
        // With shareDate cleared the same clicks are repeated; this time the wait must time out,
        // so no tip appears within five seconds.
        GlobalData.shareDate = 0;
        JobTestsB.Click("settingShare");
        JobTestsB.Click("TipUI.button");
        JobTestsB.Click("shareBT1");
        Assert.False(Host.RunUntil(() => Start.Shows("TipUI.button"), 5));
    }

    [Fact]
    public void AStoredPhoneAccountConnectsByItself()
    {
        Start.Boot();
        User u = Stand.Users.Register("13800000000", "pw");
        // Stores a registered phone account, not a guest, with its id and token.
        GlobalPrefs.Guest(false);
        GlobalPrefs.Account((uint)u.Id);
        GlobalPrefs.Token(u.Token);
        Host.LoadScene("Init");
        // Loading Init alone must sign in and start play, with no clicks.
        Assert.True(Host.RunUntil(() => GlobalController.isLoad && RoomManager.roomData != null && GlobalGame.isPlaying, 60));
    }
}
