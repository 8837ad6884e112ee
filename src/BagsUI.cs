/*
 * Bag window hosting four pages (Leader, Miner, Item, Setting). Their tab buttons and contents sit
 * in pageBTs and contents, indexed by PageType value. Clicking a tab hides the current page,
 * stores the new one and shows it. Build rebuilds only the current page. The other public methods
 * route game events to the page components by fixed index: 0 leader, 1 miner, 2 item. Update
 * drives the tutorial arrows from the user's Progress.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class BagsUI : MonoBehaviour {
    public GameObject content;
    public GameObject contentAll;
    public GameObject closeBT;
    public List<GameObject> pageBTs = new List<GameObject>();
    public List<GameObject> contents = new List<GameObject>();

    /// <summary>
    /// Starts as Leader, the first enum value, which matches Start leaving only the Leader tab with
    /// a false enable state.
    /// </summary>
    private PageType page;

    public GameObject guideArrow;
    public GameObject guideSkillArrow;

    void Start() {
        closeBT.GetComponent<Button>().onClick.AddListener(() => {
            ShowMinersUI(false);
        });

        // p is declared inside the loop, so each listener captures its own page.
        for (int i = 0; i < 4; i++) {
            var p = (PageType)i;
            pageBTs[(int)p].GetComponent<Button>().onClick.AddListener(() => {
                setPage(false);
                page = p;
                setPage(true);
            });
            // The selected tab gets false here, the same value setPage gives a shown page.
            pageBTs[(int)p].GetComponent<TabButtonUI>().SetButtonEnable(p != PageType.Leader);
        }

        // Wiring happens before deactivation, so the window starts hidden with its listeners
        // already in place.
        gameObject.SetActive(false);
        SetActiveBTs();
    }

    public void SetActiveBTs() {
        // The first tab is always visible; the other tabs appear only once Progress passes 5.
        bool isActive = GlobalData.user.Progress > 5;
        for (int i = 0; i < pageBTs.Count; i++) {
            if (i == 0) {
                pageBTs[i].SetActive(true);
            }
            else {
                pageBTs[i].SetActive(isActive);
            }
        }
    }

    private void setPage(bool show) {
        // setPage reads the page field, so the click listener calls it once before and once after
        // reassigning page.
        var g = pageBTs[(int)page];
        var c = contents[(int)page].GetComponent<BagContentUI>();
        g.GetComponent<TabButtonUI>().SetButtonEnable(!show);
        if (show) c.Show(); else c.Hide();
    }

    void Update() {
        if (!GlobalGame.isPlaying) return;
        if (!gameObject.activeInHierarchy) return;
        if (guideArrow != null) {
            // The guide arrow is hidden every frame and shown again below only on the Leader page
            // at Progress 3.
            guideArrow.SetActive(false);
        }
        if (guideSkillArrow != null) {
            // The skill arrow shows at Progress 5. Past 5 it is destroyed and nulled so the check
            // stops. Below 5 it is left as is.
            if (GlobalData.user.Progress == 5) {
                guideSkillArrow.SetActive(true);
            }
            else if (GlobalData.user.Progress > 5) {
                guideSkillArrow.GetComponent<ArrowUI>().Destroy();
                guideSkillArrow = null;
            }
        }
        switch (page) {
            case PageType.Leader:
                if (guideArrow != null) {
                    if (GlobalData.user.Progress == 3) {
                        guideArrow.SetActive(true);
                    }
                    else if (GlobalData.user.Progress > 3) {
                        guideArrow.GetComponent<ArrowUI>().Destroy();
                        guideArrow = null;
                    }
                }
                break;
            case PageType.Miner:
                break;
            case PageType.Item:
                break;
        }
    }

    /// <summary>
    /// Rebuilds only the page currently shown, and only if _page matches it or is All. For example,
    /// with page Miner, Build(PageType.Item) does nothing and Build() rebuilds the Miner page.
    /// </summary>
    public void Build(PageType _page = PageType.All) {
        if (!gameObject.activeInHierarchy) return;
        for (int i = 0; i < 4; i++) {
            if (this.page == (PageType)i) {
                if (_page == PageType.All || i == (int)_page) {
                    var c = contents[i].GetComponent<BagContentUI>();
                    c.Build();
                }
            }
        }
    }

    public void UpdateWeapon(CoreDataNew cc) {
        // Besides the weapon panel, attack figures on both the miner list and the leader panel are
        // refreshed.
        contents[0].GetComponent<BagLeaderUI>().UpdateWeapon(cc);
        contents[1].GetComponent<BagMinerUI>().UpdateMinersAttack();
        contents[0].GetComponent<BagLeaderUI>().UpdateLeaderAttack();
    }

    public void UpdateTrinket(CoreDataNew cc) {
        contents[0].GetComponent<BagLeaderUI>().UpdateTrinket(cc);
    }

    public void ChangeWeaponToNone() {
        contents[0].GetComponent<BagLeaderUI>().ChangeWeaponToNone();
    }

    public void UpdateMinerCount() {
        contents[1].GetComponent<BagMinerUI>().UpdateMinerCount();
        contents[0].GetComponent<BagLeaderUI>().UpdateMinerCount();
    }

    public void UpdateMiner(MinerDataNew data) {
        contents[1].GetComponent<BagMinerUI>().UpdateMiner(data);
    }

    public void InsertMiner(MinerDataNew data) {
        contents[1].GetComponent<BagMinerUI>().InsertMiner(data);
    }
    public void RemoveMiner(MinerDataNew data) {
        contents[1].GetComponent<BagMinerUI>().RemoveMiner(data);
    }

    public void InsertItem(ItemDataNew data) {
        contents[2].GetComponent<BagItemUI>().InsertItem(data);
        // An added item also refreshes attack figures on the miner and leader pages.
        contents[1].GetComponent<BagMinerUI>().UpdateMinersAttack();
        contents[0].GetComponent<BagLeaderUI>().UpdateLeaderAttack();
    }

    public void UpdateWithLayerAdd() {
        contents[2].GetComponent<BagItemUI>().UpdateItems();
    }

    private void hideFinished() {
        gameObject.SetActive(false);
    }

    public enum PageType { Leader, Miner, Item, Setting, All, Chest, }
}
