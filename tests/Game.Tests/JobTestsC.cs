using System;
using System.Linq;
using EngineHost;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static JobTestsB;

// Jobs 26-38 from the start, through the screens' own buttons.
[Collection("engine")]
public class JobTestsC
{
    // Scene Main after the floor's opening (the game ignores most taps while it loads).
    static void Playing()
    {
        Start.GuestToMain();
        Assert.True(Host.RunUntil(() => GlobalGame.loading == GlobalGame.LoadType.Not, 30));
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
        Transform[] icons = GlobalController.bagsUI.contents[0].GetComponent<BagLeaderUI>().weaponContent.GetComponentsInChildren<IconUI>().Select(i => i.transform).ToArray();
        icons[(int)GlobalConfig.CoreType.CoreGiant].GetComponent<HDButton>().onClick.Invoke();
        icons[(int)GlobalConfig.CoreType.CoreRobot].GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => GlobalData.user.Weapon == (int)GlobalConfig.CoreType.CoreRobot, 10));
        Assert.Equal((int)GlobalConfig.CoreType.CoreRobot, Server().Data.WeaponType);
        Assert.Equal(1.6f, icons[(int)GlobalConfig.CoreType.CoreRobot].localScale.x);
        icons[(int)GlobalConfig.CoreType.WeaponNone].GetComponent<HDButton>().onClick.Invoke();
        Assert.True(Host.RunUntil(() => Server().Data.WeaponType == (int)GlobalConfig.CoreType.WeaponNone && GlobalData.user.Weapon == 0, 10));
    }
}
