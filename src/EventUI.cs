/*
 * Makes one sidebar event button act on its type. Miner and chest buttons open the info panel for
 * the last queued item. The cave button tries to enter the cave and shows a short tip on failure.
 * Core and daily open their panels, and gift opens the shop. Start wires the click handler and
 * calls Refresh(true) once. ShakeCallback clears the iconTweener flag.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class EventUI : MonoBehaviour
{
    public EventType type;
    public GameObject iconImage;
    public GameObject countImage;
    public GameObject countText;
    private bool iconTweener;

    public enum EventType
    {
        Miner,
        Chest,
        Cave,
        Core,
        Daily,
        Gift
    }
    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            switch (type)
            {
                case EventType.Miner:
                    // An empty list does nothing; otherwise the last element, the most recently
                    // added, is shown.
                    if (GlobalData.minersNone.Count > 0)
                    {
                        GlobalController.minerInfoUI.Build(GlobalData.minersNone[GlobalData.minersNone.Count - 1], true);
                    }
                    break;
                case EventType.Chest:
                    if (GlobalData.chestsList.Count > 0)
                    {
                        var chestsp = GlobalData.chestsList[GlobalData.chestsList.Count - 1];
                        GlobalController.chestInfoUI.Build(chestsp, true);
                    }
                    break;
                case EventType.Cave:
                    // A false result from GotoCave shows a short translated tip instead of
                    // entering the cave.
                    GlobalGame.GotoCave((success) =>
                    {
                        if (!success)
                        {
                            GlobalTips.addTipLite(GlobalCSV.Translate("CaveTipLite"));
                        }
                    });
                    break;
                case EventType.Core:
                    GlobalController.coreOpenUI.Build();
                    break;
                case EventType.Daily:
                    // The daily button refreshes its own badge before the daily info panel opens.
                    GlobalController.eventsUI.dailyEvent.GetComponent<EventUI>().Refresh(true);
                    GlobalController.dailyInfoUI.Build();
                    break;
                case EventType.Gift:
                    GlobalController.shopsUI.Show();
                    // The gift point is cleared only while the same three conditions EventsUI
                    // polls all hold. The refresh that follows lets the badge reflect the change
                    // at once.
                    if (GlobalData.user.LayerAll() > GameConfig.giftActiveLayer && GlobalGame.IsForSale && GlobalPrefs.ShowGiftPoint())
                    {
                        GlobalPrefs.HideGiftPoint();
                        Refresh(true);
                    }
                    break;
            }
        });
        Refresh(true);
    }
    private void Close()
    {
        gameObject.SetActive(false);
    }
    private static TweenCallback callBackClose = () =>
    {

    };
    private static Action<bool> callBackRefresh = success =>
    {

    };
    private void ShakeCallback()
    {
        iconTweener = false;
    }
}
