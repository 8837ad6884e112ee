/*
 * Tests screen and game rules by calling them directly, not through the server. Scene builds a
 * one-object scene holding the component under test, loads it, and steps a frame so its startup
 * code runs. NewUser resets the host and gives the player blank data. Tips builds the tip screen
 * that the error paths write to.
 */
using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The screens' own rules: what the events count, the item buffs, the free button's states, and the tips the screens answer errors with.
[Collection("engine")]
public class ScreenTests
{
    static T Scene<T>(string name) where T : Component
    {
        T made = null;
        // The object gets a RectTransform and a Button so UI components that expect them find
        // them.
        Host.RegisterScene(name, () => made = new GameObject(name, typeof(RectTransform), typeof(Button)).AddComponent<T>());
        Host.LoadScene(name);
        Host.Step();
        return made;
    }

    static GlobalTips Tips()
    {
        GlobalTips tips = Scene<GlobalTips>("tips");
        // One more frame for the tip screen after it starts.
        Host.Step();
        return tips;
    }

    static void NewUser()
    {
        Host.Reset();
        GlobalData.Initialize();
        GlobalData.user = new UserData();
    }

    [Fact]
    public void TheMinerEventCountsFoundMinersAndClosesWhenNoneAreLeft()
    {
        NewUser();
        GlobalData.minersNone.Add(new MinerDataNew());
        GlobalData.minersNone.Add(new MinerDataNew());
        EventUI e = Scene<EventUI>("event");
        Assert.True(e.gameObject.activeSelf);
        // Two found miners show as the count 2.
        Assert.Equal("2", e.countText.GetComponent<Text>().text);

        GlobalData.minersNone.Clear();
        e.Refresh();
        // With no miners left the event does not hide at once; it closes within the second that
        // follows.
        Assert.True(e.gameObject.activeSelf);
        Host.RunUntil(() => !e.gameObject.activeSelf, 1);
        Assert.False(e.gameObject.activeSelf);

        GlobalData.minersNone.Add(new MinerDataNew());
        // Refresh(true) opens it again at full scale once a miner is found.
        e.Refresh(true);
        Assert.True(e.gameObject.activeSelf);
        Assert.Equal(Vector3.one, e.transform.localScale);
    }

    [Fact]
    public void ItemBuffsAreTheUsersPercents()
    {
        NewUser();
        GlobalData.user.BuffLucky = 30;
        GlobalData.user.BuffAttack = 120;
        GlobalData.user.BuffItem = 20;
        // A 30 percent lucky buff gives a factor of (100 + 30) / 100 = 1.3.
        Assert.Equal(1.3f, GlobalGame.valueWithBuffItem(GlobalConfig.ItemBuffType.Lucky), 3);
        Assert.Equal(120, GlobalGame.valueIntWithBuffItem(GlobalConfig.ItemBuffType.AttackAll, true));
        // The attack buff of 120 is returned only when asked for with true; false gives 100.
        Assert.Equal(100, GlobalGame.valueIntWithBuffItem(GlobalConfig.ItemBuffType.AttackAll, false));
        // A buff the user has not set gives a factor of 1.
        Assert.Equal(1f, GlobalGame.valueWithBuffItem(GlobalConfig.ItemBuffType.GoldOutput));
    }

    [Fact]
    public void TheFreeButtonHidesWhereTheCoreMakesItFreeAndShowsItsPriceElsewhere()
    {
        NewUser();
        FreeBT free = Scene<FreeBT>("free");
        GameConfig.PayConfig pay = new GameConfig.PayConfig("Chest-6-chest");
        free.Build(pay, FreeBT.FreeStatusType.Hide, () => { });
        // Hide hides the button; Normal shows it with the price from the pay config, here 6.
        Assert.False(free.gameObject.activeSelf);
        free.Build(pay, FreeBT.FreeStatusType.Normal, () => { });
        Assert.True(free.gameObject.activeSelf);
        Assert.Equal("6", free.priceText.text);
    }

    [Fact]
    public void TooFewDiamondsKeepTheChestsAndSayWhy()
    {
        NewUser();
        GlobalTips tips = Tips();
        ChestDataNew chest = new ChestDataNew { Id = 1, Quality = GlobalConfig.QualityType.Rare };
        GlobalData.chestsList.Add(chest);
        // The new user has no diamonds, so the chest is not opened and a short tip is shown.
        GlobalGame.openChests(new List<ChestDataNew> { chest }, 25, false);
        Assert.Contains(chest, GlobalData.chestsList);
        Assert.True(tips.tipLiteObject.activeSelf);
    }

    [Fact]
    public void AnEmptyGiftCodeIsAnsweredWithItsTip()
    {
        NewUser();
        GlobalTips tips = Tips();
        AccountUI account = Scene<AccountUI>("account");
        account.giftInput.text = string.Empty;
        // Pressing the gift button with an empty code shows a short tip.
        account.giftBT.onClick.Invoke();
        Assert.True(tips.tipLiteObject.activeSelf);
    }
}
