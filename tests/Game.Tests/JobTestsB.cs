using System;
using System.IO;
using System.Linq;
using EngineHost;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Settings, auto-sell, chests, the daily reward, cores, the shop and sharing from the start, through the screens' own buttons.
[Collection("engine")]
public class JobTestsB
{
    internal static User Server()
    {
        return Stand.Users.ById(GlobalPrefs.Account());
    }

    internal static void Click(string name)
    {
        Assert.StartsWith("clicked", Host.Device("click " + name));
        Host.Step();
    }

    // The server's record changed: the game reads the player's data again.
    internal static void Reload()
    {
        bool done = false;
        GlobalController.main.StartCoroutine(Stand.Then(GlobalNet.RequestUserData(), () => done = true));
        Assert.True(Host.RunUntil(() => done, 10));
    }

    // An icon's info box waits hidden, shows the icon's text while it is pressed and hides on release.
    internal static void PressShowsInfo(IconUI icon, GameObject info)
    {
        Assert.False(info.activeSelf);
        icon.GetComponent<HDButton>().onDown.Invoke();
        Assert.True(info.activeSelf);
        Assert.Equal(icon.infoText, info.GetComponent<InfoUI>().strText.GetComponent<Text>().text);
        icon.GetComponent<HDButton>().onUp.Invoke();
        Assert.False(info.activeSelf);
    }

    // Rare chests on the server, shown by the chest event.
    internal static User Chests(int n = 3)
    {
        Start.GuestToMain();
        User u = Server();
        u.Data.Diamond = 1000;
        for (int i = 0; i < n; i++)
        {
            Stand.Chest(u, 900 + i, GlobalConfig.QualityType.Rare);
        }
        Reload();
        GlobalController.eventsUI.RefreshChests(true);
        return u;
    }

    // The guide done and the bags open on a page.
    internal static void Bags(int page)
    {
        GlobalData.user.Progress = 20;
        GlobalController.bagsUI.SetActiveBTs();
        Click("minersBT");
        Click("pageBT" + page);
    }

    // Runs until the game's console output holds a line.
    static string Printed(Action act, string expected)
    {
        TextWriter was = Console.Out;
        StringWriter o = new StringWriter();
        Console.SetOut(o);
        try
        {
            act();
            Host.RunUntil(() => o.ToString().Contains(expected), 5);
        }
        finally
        {
            Console.SetOut(was);
        }
        return o.ToString();
    }

    [Fact]
    public void SettingsSwitchAndTheForumLinkOpens()
    {
        Start.GuestToMain();
        Bags(3);
        Click("settingSetting");
        bool music = GlobalPrefs.VolumeBGM(), sound = GlobalPrefs.VolumeSound(), shake = GlobalPrefs.Vibrate(), effect = GlobalPrefs.Effect();
        Click("settingMusic");
        Click("settingSound");
        Click("settingShake");
        Click("settingEffect");
        Assert.Equal(new[] { !music, !sound, !shake, !effect }, new[] { GlobalPrefs.VolumeBGM(), GlobalPrefs.VolumeSound(), GlobalPrefs.Vibrate(), GlobalPrefs.Effect() });
        Assert.Contains("OpenURL: " + GameConfig.forumUrl, Printed(() => Click("settingForum"), "OpenURL"));
    }

    [Fact]
    public void AutoSellTurnsOnPerQuality()
    {
        Start.GuestToMain();
        Bags(3);
        Click("settingAuto");
        // The panel's rows join on their first frame.
        Host.Step();
        Click("AutoUI.selectBT2/SelectBT.button");
        Assert.True(Host.RunUntil(() => GlobalData.autoDic[GlobalConfig.AutoType.Chest][GlobalConfig.QualityType.Common].IsAuto, 10));
        Assert.True(Server().Data.AutoSellConfig.Config.Single(a => a.FirstLevelType == (int)GlobalConfig.AutoType.Chest && a.Quality == 1).IsAutoSell);
    }

    // An item's name line on the chest overlay.
    static string Line(int type)
    {
        GameConfig.ItemConfig c = GameConfig.itemConfigDic[(GlobalConfig.ItemType)type];
        return GlobalCSV.Translate(((GlobalConfig.ItemType)type).ToString()) + "\n+" + c.valueDic[GlobalConfig.QualityType.Rare] + "%  " + GlobalCSV.Translate(c.buff.ToString());
    }

    // The chest overlay steps on its art's events: a tap after the drop opens the chest, the next tap closes the overlay
    // or, on its next button, opens another chest of the quality; a batch shows its items one after another.
    [Fact]
    public void ChestsOpenOneThenTheNextThenTheRestInABatch()
    {
        User u = Chests(5);
        // Chest i holds item type i + 1; the overlay's name line tells which was opened.
        for (int i = 0; i < 5; i++)
        {
            u.Data.Chests[i].ItemTypePool[0] = i + 1;
        }
        ChestOpenUI overlay = GlobalController.chestOpenUI;
        Text name = overlay.nameText.GetComponent<Text>();
        Func<int> shownType = () => Enumerable.Range(1, 5).FirstOrDefault(t => Line(t) == name.text);
        Click("eventChest");
        Click("ChestInfoUI.openBT");
        Assert.True(Host.RunUntil(() => shownType() != 0 && overlay.gotText.activeSelf, 10));
        int first = shownType();
        Click("ChestOpenUI");
        Click("ChestOpenUI.nextBT");
        Assert.True(Host.RunUntil(() => shownType() != 0 && shownType() != first, 10));
        int second = shownType();
        Click("ChestOpenUI");
        Click("ChestOpenUI");
        Assert.False(overlay.gameObject.activeSelf);
        Click("ChestInfoUI.batchBT");
        Click("BatchUI.buyBT");
        Assert.True(Host.RunUntil(() => !overlay.gotText.activeSelf, 10));
        string shown = "";
        Assert.True(Host.RunUntil(() =>
        {
            if (overlay.gotText.activeSelf && !shown.EndsWith(name.text + ";"))
            {
                shown += name.text + ";";
                Host.Device("click ChestOpenUI");
            }
            return shown.Split(';').Length == 4;
        }, 30));
        // The batch's three items in type order, each once; after the last, a tap closes the overlay.
        Assert.Equal(string.Concat(Enumerable.Range(1, 5).Where(t => t != first && t != second).Select(t => Line(t) + ";")), shown);
        Host.RunUntil(() => false, 2);
        Click("ChestOpenUI");
        Assert.False(overlay.gameObject.activeSelf);
        Assert.Equal(5, u.Data.Items.Sum(i => i.Num));
        Assert.Equal(1000 - 5 * 25, u.Data.Diamond);
    }

    [Fact]
    public void ChestsSellOneThenTheRestInABatch()
    {
        User u = Chests();
        Click("eventChest");
        Click("ChestInfoUI.sellBT");
        Assert.True(Host.RunUntil(() => u.Data.Chests.Count == 2, 10));
        Click("eventChest");
        Click("ChestInfoUI.batchBT");
        Click("BatchUI.sellBT");
        Assert.True(Host.RunUntil(() => u.Data.Chests.Count == 0 && GlobalData.chestsList.Count == 0, 10));
        Assert.Equal(1000 + 3 * 5, u.Data.Diamond);
        Assert.Empty(u.Data.Items);
    }

    [Fact]
    public void TheDailyRewardIsTakenOnceADay()
    {
        Start.GuestToMain();
        Assert.True(GlobalGame.isDailyAbled());
        Click("eventDaily");
        PressShowsInfo(GlobalController.dailyInfoUI.getListParent.GetComponentInChildren<IconUI>(), GlobalController.dailyInfoUI.infoUI);
        Click("DailyInfoUI.getBT");
        Assert.True(Host.RunUntil(() => !GlobalGame.isDailyAbled(), 10));
        Click("eventDaily");
        Assert.Contains("DailyInfoUI.getBT (not interactable)", Host.Device("list"));
    }

    [Fact]
    public void ACoreOpensFromItsEvent()
    {
        Start.GuestToMain();
        User u = Server();
        Assert.Equal(1, u.Data.CoreCount);
        // Before the core, the leader's trinket page lists the seven trinkets; a press on one shows its info.
        Click("minersBT");
        Click("BagLeaderUI.leaderTinkitBT/BagButtonUI.button");
        ContentTrinketUI trinkets = GlobalController.bagsUI.contents[0].GetComponent<BagLeaderUI>().tinkitContent.GetComponent<ContentTrinketUI>();
        IconUI[] icons = trinkets.GetComponentsInChildren<IconUI>();
        Assert.Equal(7, icons.Length);
        PressShowsInfo(icons[0], trinkets.infoUI);
        Click("BagsUI.closeBT");
        Click("eventCore");
        Click("CoreOpenUI.openBT");
        Assert.True(Host.RunUntil(() => u.Data.CoreCount == 0 && GlobalData.user.CoreCount == 0, 10));
        // Its open animation over, the overlay closes.
        Host.RunUntil(() => false, 2);
        Click("CoreOpenUI.closeBT");
        Assert.False(GlobalController.coreOpenUI.gameObject.activeSelf);
    }

    // The shop opened from its button: its groups Diamonds, Cores and Gold, each with its products.
    static ShopUI[][] Shop()
    {
        Click("eventGift");
        return GlobalController.shopsUI.content.GetComponentsInChildren<ShopGroupUI>().Select(g => g.parent.GetComponentsInChildren<ShopUI>()).ToArray();
    }

    [Fact]
    public void TheShopListsThePaidProductsAndATapGrantsNothing()
    {
        Start.GuestToMain();
        User u = Server();
        long diamond = u.Data.Diamond;
        ShopUI[][] groups = Shop();
        // Two diamond bags and the free diamonds; three core products; three gold exchanges.
        Assert.Equal(new[] { 3, 3, 3 }, groups.Select(g => g.Length));
        groups[1][0].GetComponent<Button>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => Start.Shows("TipUI.button"), 10));
        Click("TipUI.button");
        Assert.Equal(diamond, u.Data.Diamond);
        Assert.Equal(1, u.Data.CoreCount);
    }

    [Fact]
    public void GoldIsBoughtWithDiamondsAtTheShopsRate()
    {
        Start.GuestToMain();
        User u = Server();
        // The products for 1 and for 10 diamonds: each adds the gold it shows.
        foreach (ShopUI product in Shop()[2].Take(2))
        {
            long diamond = u.Data.Diamond;
            ValuePower gold = new ValuePower(u.Data.GoldValue, u.Data.GoldPower);
            string shown = product.countText.GetComponent<Text>().text;
            product.GetComponent<Button>().onClick.Invoke();
            Assert.True(Host.RunUntil(() => u.Data.Diamond < diamond && Start.Shows("TipUI.button"), 10));
            Click("TipUI.button");
            Assert.Equal(shown, (new ValuePower(u.Data.GoldValue, u.Data.GoldPower) - gold).ValuePowerToString());
            Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
        }
    }

    [Fact]
    public void ASharePaysItsRewardOnceADay()
    {
        Start.GuestToMain();
        User u = Server();
        long diamond = u.Data.Diamond;
        Bags(3);
        Click("settingShare");
        Click("TipUI.button");
        Click("shareBT1");
        Assert.True(Host.RunUntil(() => u.Data.Diamond > diamond && Start.Shows("TipUI.button"), 10));
        Click("TipUI.button");
        Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
        Assert.False(GlobalGame.isShareAbled());
    }
}
