using System;
using System.Linq;
using System.Threading;
using EngineHost;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static JobTestsB;

// Items, weapons, skills, the offline reward and the guide from the start, through the screens' own buttons.
[Collection("engine")]
public class JobTestsC
{
    // Scene Main after the floor's opening (the game ignores most taps while it loads), the guide past.
    internal static void Playing()
    {
        Start.GuestToMain();
        Server().Data.CourseProgress = GlobalData.user.Progress = 20;
        Assert.True(Host.RunUntil(() => GlobalGame.loading == GlobalGame.LoadType.Not, 30));
        // The guide's first dialog may have opened before: tap it through.
        while (GlobalGame.isGuide)
        {
            Click("DialogUI.nextBT");
        }
    }

    static string Text(Component ui, string field)
    {
        return ((GameObject)ui.GetType().GetField(field).GetValue(ui)).GetComponent<Text>().text;
    }

    [Fact]
    public void TheItemPageShowsOwnedItemsByQualityAndTheRestLocked()
    {
        Start.GuestToMain();
        Server().Data.Items.Add(new Protocol.ItemInfo { ItemType = (int)GlobalConfig.ItemType.Lamp, Quality = (int)GlobalConfig.QualityType.Epic, Num = 2 });
        Reload();
        GlobalData.user.Progress = 20;
        GlobalController.bagsUI.SetActiveBTs();
        Click("minersBT");
        Click("pageBT2");
        // Owned items sort after the locked ones: drag to the end.
        HDTableView table = UnityEngine.Object.FindObjectOfType<HDTableView>();
        for (float y = 0; y <= table.content.sizeDelta.y - table.viewport.rect.size.y; y += 50)
        {
            table.content.anchoredPosition = new UnityEngine.Vector2(0, y);
            table.onValueChanged.Invoke(UnityEngine.Vector2.zero);
        }
        ItemUI[] rows = UnityEngine.Object.FindObjectsOfType<ItemUI>().Where(i => i.gameObject.activeInHierarchy).ToArray();
        GameConfig.ItemConfig lamp = GameConfig.itemConfigDic[GlobalConfig.ItemType.Lamp];
        ItemUI owned = rows.Single(r => Text(r, "nameText") == GlobalCSV.Translate("Lamp"));
        Assert.Equal("×2", Text(owned, "infoText"));
        Assert.Equal("+" + lamp.valueDic[GlobalConfig.QualityType.Epic] + "%", Text(owned, "valueText"));
        ItemUI locked = rows.First(r => r != owned);
        Assert.True(locked.lockImage.activeSelf);
        // A locked item shows its values for the higher qualities too.
        Assert.Matches(@"^\+\d+%(<color=#\w+>\d+%</color>){3}$", Text(locked, "valueText"));
    }

    [Fact]
    public void AnOwnedWeaponCoreIsEquippedAndAMissingOneIsNot()
    {
        Playing();
        Server().Data.CoreItems.Single(c => c.CoreType == (int)GlobalConfig.CoreType.CoreRobot).Quality = (int)GlobalConfig.QualityType.Rare;
        Reload();
        Click("minersBT");
        Click("BagLeaderUI.leaderWeaponBT/BagButtonUI.button");
        // The weapon icons in CoreType order, from no weapon; the giant's core is not owned.
        ContentWeaponUI weapons = GlobalController.bagsUI.contents[0].GetComponent<BagLeaderUI>().weaponContent.GetComponent<ContentWeaponUI>();
        Transform[] icons = weapons.GetComponentsInChildren<IconUI>().Select(i => i.transform).ToArray();
        PressShowsInfo(icons[(int)GlobalConfig.CoreType.CoreRobot].GetComponent<IconUI>(), weapons.infoUI);
        icons[(int)GlobalConfig.CoreType.CoreGiant].GetComponent<HDButton>().onClick.Invoke();
        icons[(int)GlobalConfig.CoreType.CoreRobot].GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => GlobalData.user.Weapon == (int)GlobalConfig.CoreType.CoreRobot, 10));
        Assert.Equal((int)GlobalConfig.CoreType.CoreRobot, Server().Data.WeaponType);
        Assert.Equal(1.6f, icons[(int)GlobalConfig.CoreType.CoreRobot].localScale.x);
        icons[(int)GlobalConfig.CoreType.WeaponNone].GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => Server().Data.WeaponType == (int)GlobalConfig.CoreType.WeaponNone && GlobalData.user.Weapon == 0, 10));
    }

    [Fact]
    public void SkillsDigCrazeAndFastTimeRunThenCoolDown()
    {
        Playing();
        User u = Server();
        u.Data.Miners.Single(m => m.Type == 0).Level = 10;
        Reload();
        SkillUI[] skills = UnityEngine.Object.FindObjectsOfType<SkillUI>();
        Func<string, SkillUI> skill = name => skills.Single(s => Text(s, "nameText") == GlobalCSV.Translate(name));
        Func<string, SkillData> server = name => u.Data.SkillManager.Skills.Single(s => s.SkillType == (int)Enum.Parse<SkillType>(name));
        ValuePower gold = new ValuePower(u.Data.GoldValue, u.Data.GoldPower);
        skill("Dig").iconImage.GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => server("Dig").LastUseTime > 0 && GlobalGame.skill == GlobalConfig.SkillType.All, 10));
        Assert.True(new ValuePower(u.Data.GoldValue, u.Data.GoldPower) > gold);
        // Cooling down: the time shows and a tap does nothing.
        Assert.True(skill("Dig").CDText.activeSelf);
        Assert.EndsWith("s", Text(skill("Dig"), "CDText"));
        skill("Dig").iconImage.GetComponent<HDButton>().onClick.Invoke();
        Assert.Equal(GlobalConfig.SkillType.All, GlobalGame.skill);
        skill("Craze").iconImage.GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => GlobalData.buffsList.Any(b => b.Type == GlobalConfig.BuffType.Craze) && GlobalGame.skill == GlobalConfig.SkillType.All, 10));
        // Fast time pays its reward over the skill's run (the floor's own diamonds beside), then tells it in a dialog.
        long diamond = u.Data.Diamond, shown = GlobalData.user.Diamond;
        skill("FastTime").iconImage.GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => GlobalGame.isSkillDialog && GlobalController.dialogUI.gameObject.activeSelf && GlobalGame.loading == GlobalGame.LoadType.Not, 30));
        Host.Step();
        Assert.True(u.Data.Diamond > diamond && GlobalData.user.Diamond >= shown + u.Data.Diamond - diamond);
        Click("DialogUI.nextBT");
        Assert.False(GlobalGame.isSkillDialog);
    }

    [Fact]
    public void TheOfflineRewardIsShownOnReturnDoubledAndTakenWithItsButtons()
    {
        Playing();
        User u = Server();
        // Less than a minute away: no reward, no screen.
        Assert.False(GlobalGame.isOffline);
        Assert.Null(GlobalGame.offlineReward);
        // The game quits; the server sees the connection close; ten minutes pass.
        u.LastSeen = 0;
        GlobalNet.Disconnect();
        Assert.True(SpinWait.SpinUntil(() => u.LastSeen != 0, 5000));
        u.LastSeen -= 600;
        long diamond = u.Data.Diamond;
        Start.GuestToMain(true);
        Assert.True(Host.RunUntil(() => GlobalGame.isOffline, 30));
        Assert.Equal(string.Format(GlobalCSV.Translate("OfflineTime"), GlobalGame.TimestampToStringMin(10)), GlobalController.offlineUI.timeText.text);
        Assert.True(u.Data.Diamond > diamond);
        // Double (an ad) offers twice the reward for the same minutes; collecting adds it.
        RewardInfo first = GlobalGame.offlineReward;
        Click("OfflineUI.freeBT/FreeBT.button");
        Assert.True(Host.RunUntil(() => GlobalGame.offlineReward != first, 10));
        Assert.Equal((first.min, first.diamond * 2, first.gold * 2), (GlobalGame.offlineReward.min, GlobalGame.offlineReward.diamond, GlobalGame.offlineReward.gold));
        Click("OfflineUI.readBT");
        Assert.False(GlobalGame.isOffline);
        Assert.Equal(u.Data.Diamond, GlobalData.user.Diamond);
    }

    [Fact]
    public void TheGuideTalksByProgressAndPointsItsArrows()
    {
        Start.GuestToMain();
        DialogUI dialog = GlobalController.dialogUI;
        Assert.True(Host.RunUntil(() => dialog.gameObject.activeSelf && GlobalGame.isGuide, 30));
        for (int i = 1; i <= 3; i++)
        {
            Assert.Equal(GlobalCSV.Translate("DialogAwake" + i), Text(dialog, "dialogText"));
            Click("DialogUI.nextBT");
        }
        Assert.Equal(1, GlobalData.user.Progress);
        Assert.False(dialog.gameObject.activeSelf);
        // The steps between are waits (a diamond found...): at the upgrade step an arrow points at the button;
        // the leader's upgrade moves the guide on to its dialog, then to the skill's arrow.
        MainUI main = GlobalController.mainUI;
        GameObject upgrade = main.guideArrowUpgrade, skill = main.guideArrowSkill;
        GlobalData.user.Progress = 3;
        Host.Step();
        Assert.True(upgrade.activeSelf);
        Click("minersBT");
        Click("BagLeaderUI.minerUI/MinerUI.upgradeBT");
        Assert.True(Host.RunUntil(() => dialog.gameObject.activeSelf, 5));
        Assert.Equal(GlobalCSV.Translate("DialogUpgrade1"), Text(dialog, "dialogText"));
        Click("DialogUI.nextBT");
        Click("DialogUI.nextBT");
        Assert.Equal(5, GlobalData.user.Progress);
        Host.Step();
        Assert.True(upgrade == null && skill.activeSelf);
    }
}
