using System;
using System.Linq;
using EngineHost;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 26-38 from the start, through the screens' own buttons.
[Collection("engine")]
public class JobTestsC
{
    static User Server()
    {
        return Stand.Users.ById(GlobalPrefs.Account());
    }

    static void Click(string name)
    {
        Assert.StartsWith("clicked", Host.Device("click " + name));
        Host.Step();
    }

    // The server's record changed: the game reads the player's data again.
    static void Reload()
    {
        bool done = false;
        GlobalController.main.StartCoroutine(Then(GlobalNet.RequestUserData(), () => done = true));
        Assert.True(Host.RunUntil(() => done, 10));
    }

    static System.Collections.IEnumerator Then(System.Collections.IEnumerator routine, Action then)
    {
        yield return routine;
        then();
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
}
