/*
 * Owns the left and right columns of event buttons. Start caches whether the daily event is
 * available and whether the gift point should show. Update compares those cached values to the
 * live conditions each frame and refreshes the daily or gift button only when one flips, then
 * re-caches it. The Refresh methods forward to each button's EventUI. The pick methods work out a
 * button's screen position from its grid so a collected item can fly to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventsUI : MonoBehaviour
{
    public GridLayoutGroup parentLeft;
    public GridLayoutGroup parentRight;
    public GameObject minerEvent;
    public GameObject chestEvent;
    public GameObject caveEvent;
    public GameObject coreEvent;
    public GameObject dailyEvent;
    public GameObject giftEvent;
    //legacy MinersUI's screens
    public GameObject giftUI;
    public GameObject iosIAPUI;
    public GameObject minerTypeUI;
    private MinerDataNew data;
    private bool able;
    private bool showGift;
    void Start()
    {
        able = GlobalGame.isDailyAbled();
        // The gift point shows only when the pref flag is set, the total layer exceeds
        // giftActiveLayer and the game is for sale. EventUI's gift click repeats the same test.
        showGift = GlobalPrefs.ShowGiftPoint() && GlobalData.user.LayerAll() > GameConfig.giftActiveLayer && GlobalGame.IsForSale;
    }
    void Update()
    {
        // Refreshing only on a change keeps Refresh(true) from running every frame.
        if (able != GlobalGame.isDailyAbled())
        {
            dailyEvent.GetComponent<EventUI>().Refresh(true);
            able = GlobalGame.isDailyAbled();
        }
        if (showGift != (GlobalPrefs.ShowGiftPoint() && GlobalData.user.LayerAll() > GameConfig.giftActiveLayer && GlobalGame.IsForSale))
        {
            giftEvent.GetComponent<EventUI>().Refresh(true);
            showGift = GlobalPrefs.ShowGiftPoint() && GlobalData.user.LayerAll() > GameConfig.giftActiveLayer && GlobalGame.IsForSale;
        }
    }


    public void RefreshMiners(bool isfirst = false)
    {
        minerEvent.GetComponent<EventUI>().Refresh(isfirst);
    }
    public void RefreshChests(bool isfirst = false)
    {
        chestEvent.GetComponent<EventUI>().Refresh(isfirst);
    }
    public void RefreshCave(bool isfirst = false)
    {
        caveEvent.GetComponent<EventUI>().Refresh(isfirst);
    }
    public void RefreshCore(bool isfirst = false)
    {
        coreEvent.GetComponent<EventUI>().Refresh(isfirst);
    }
    /// <summary>
    /// The loop walks children in order until it reaches minerEvent. Each active sibling above it
    /// adds one cell height plus spacing, because inactive children take no grid space. For
    /// example, with padding top 10, cell 100, spacing 20 and two active buttons above, offset is
    /// 10+120+120=250.
    /// </summary>
    public void pickMinerAnimation(GameObject g)
    {
        float offset = parentLeft.padding.top;
        for (var i = 0; i < parentLeft.transform.childCount; i++)
        {
            var c = parentLeft.transform.GetChild(i);
            // If minerEvent is not a child of parentLeft, the loop never breaks, and every active
            // child is counted.
            if (c == minerEvent.transform)
            {
                break;
            }
            if (c.gameObject.activeSelf)
            {
                offset += parentLeft.cellSize.y + parentLeft.spacing.y;
            }
        }
        // The offset reaches the top edge of the button's cell, measured down from heightTrue/2; x
        // is fixed at half of widthTrue.
        var posCollectMinersUI = new Vector2(GameConfig.widthTrue / 2f, GameConfig.heightTrue / 2f - offset);
        minerEvent.GetComponent<EventUI>().pickAnimation(g, posCollectMinersUI);
    }
    /// <summary>
    /// This does the same walk as for the miner button, stopping at chestEvent.
    /// </summary>
    public void pickChestAnimation(GameObject g)
    {
        float offset = parentLeft.padding.top;
        for (var i = 0; i < parentLeft.transform.childCount; i++)
        {
            var c = parentLeft.transform.GetChild(i);
            if (c == chestEvent.transform)
            {
                break;
            }
            if (c.gameObject.activeSelf)
            {
                offset += parentLeft.cellSize.y + parentLeft.spacing.y;
            }
        }
        var posCollectMinersUI = new Vector2(GameConfig.widthTrue / 2f, GameConfig.heightTrue / 2f - offset);
        chestEvent.GetComponent<EventUI>().pickAnimation(g, posCollectMinersUI);
    }

    /// <summary>
    /// This walks the right grid to coreEvent and returns the point rather than animating. It uses
    /// -widthTrue/2 for x.
    /// </summary>
    public Vector2 pickCorePos()
    {
        float offset = parentRight.padding.top;
        for (var i = 0; i < parentRight.transform.childCount; i++)
        {
            var c = parentRight.transform.GetChild(i);
            if (c == coreEvent.transform)
            {
                break;
            }
            if (c.gameObject.activeSelf)
            {
                offset += parentRight.cellSize.y + parentRight.spacing.y;
            }
        }
        var pos = new Vector2(-GameConfig.widthTrue / 2f, GameConfig.heightTrue / 2f - offset);
        return pos;
    }
    public void UpdateGiftAndCore(bool isfirst = false)
    {

    }
}
