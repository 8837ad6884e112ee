using System.Collections.Generic;
using System.Linq;
using EngineHost;
using Protocol;
using Xunit;
using Q = GlobalConfig.QualityType;

// Chests, cores and ad rewards against the game server stand-in.
[Collection("engine")]
public class ChestTests
{
    [Fact]
    public void AChestOpensIntoAnItemForDiamonds()
    {
        User u = Stand.SignIn();
        Stand.Chest(u, 60, Q.Rare);
        Stand.Chest(u, 61, Q.Legendary);
        // Opening the Legendary chest 61 is refused here, and so is an id the user does not hold.
        Assert.NotEqual(0, Stand.Ask<OpenChestResp>(cb => OpenChestModel.Request(new List<int> { 61 }, cb)).Br.Code);
        Assert.NotEqual(0, Stand.Ask<OpenChestResp>(cb => OpenChestModel.Request(new List<int> { 999 }, cb)).Br.Code);
        OpenChestResp r = Stand.Ask<OpenChestResp>(cb => OpenChestModel.Request(new List<int> { 60 }, cb));
        // The Rare chest costs 25 diamonds and yields exactly one item: type 3 at Rare.
        Assert.Equal(25, r.DiamondCost);
        Assert.Equal(new Protocol.ItemInfo { ItemType = 3, Quality = (int)Q.Rare, Num = 1 }, r.Items.Single());
        Stand.Reload();
        // 100 - 25 = 75 diamonds, and only chest 61 is left in the list.
        Assert.Equal(75, GlobalData.user.Diamond);
        Assert.Equal(1, GlobalData.itemsDic[(GlobalConfig.ItemType)3][Q.Rare].Count);
        Assert.Equal(new[] { 61 }, GlobalData.chestsList.Select(c => c.Id));
    }

    [Fact]
    public void ChestsSellForTheirQuality()
    {
        User u = Stand.SignIn();
        Stand.Chest(u, 62, Q.Epic);
        Assert.NotEqual(0, Stand.Ask<SellChestResp>(cb => SellChestModel.Request(new List<int> { 999 }, cb)).Br.Code);
        // Selling the Epic chest pays 25 diamonds; after the reload that is 100 + 25 = 125, and no
        // chests remain.
        Assert.Equal(25, Stand.Ask<SellChestResp>(cb => SellChestModel.Request(new List<int> { 62 }, cb)).Diamond);
        Stand.Reload();
        Assert.Equal(125, GlobalData.user.Diamond);
        Assert.Empty(GlobalData.chestsList);
    }

    [Fact]
    public void ACoreOpensWhileThereIsOne()
    {
        Stand.SignIn();
        OpenCoreResp r = Stand.Ask<OpenCoreResp>(OpenCoreModel.Request);
        Assert.Equal(0, r.Br.Code);
        Assert.Contains((GlobalConfig.CoreType)r.CoreData.CoreType, GlobalData.coreDic.Keys);
        // A new user has one core to open; the second open finds none and is refused.
        Assert.NotEqual(0, Stand.Ask<OpenCoreResp>(OpenCoreModel.Request).Br.Code);
        Stand.Reload();
        Assert.Equal(0, GlobalData.user.CoreCount);
        // The stored core is at least as good as the one just opened.
        Assert.True(GlobalData.coreDic[(GlobalConfig.CoreType)r.CoreData.CoreType].Quality >= (Q)r.CoreData.Quality);
    }

    static NotifyBuyResult Ad(GlobalConfig.PayProductType product, string attach = "")
    {
        NotifyBuyResult got = null;
        // The handler is registered before the request is sent, so the event cannot be missed.
        NotifyBuyResultModel.Event(n => got = n);
        Stand.Run(WatchAdsRewardModel.Request(product, attach));
        Assert.True(Host.RunUntil(() => got != null, 600));
        return got;
    }

    [Fact]
    public void AnAdPaysItsProductsRewardButNothingBoughtWithMoney()
    {
        User u = Stand.SignIn();
        NotifyBuyResult diamond = Ad(GlobalConfig.PayProductType.Diamond);
        Assert.Equal(NotifyBuyResultType.WatchAdsReward, diamond.Type);
        Assert.Equal(10, diamond.BuyDiamondResult.DiamondDelta);
        Stand.Chest(u, 63, Q.Legendary);
        // The attach JSON names the chest the ad opens. The ad pays for it, so the diamond cost is
        // 0.
        NotifyBuyResult chest = Ad(GlobalConfig.PayProductType.Chest, "{\"chest_id\":63}");
        Assert.Equal(new[] { 63 }, chest.OpenChestResp.OpenedChests);
        Assert.Equal(0, chest.OpenChestResp.DiamondCost);
        // No offline reward offered: nothing to double.
        Assert.NotEqual(0, Ad(GlobalConfig.PayProductType.Offline).Br.Code);
        // A DiamondBag is bought with money, so watching an ad for it is refused.
        Assert.NotEqual(0, Ad(GlobalConfig.PayProductType.DiamondBag).Br.Code);
        Stand.Reload();
        // Only the Diamond ad added anything: 100 + 10 = 110.
        Assert.Equal(110, GlobalData.user.Diamond);
    }
}
