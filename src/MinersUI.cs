/*
 * Runs a six-page tabbed panel whose pages are Leader, Miner, Item, Shop, Share and Setting. Start
 * wires every button, calls Build to fill the leader buff rows and the shop lists, opens the
 * Leader page and then hides the panel. A page changes in three steps: setPage(false) on the
 * current page, a new value for page, then setPage(true). The public Insert, Remove, Update and
 * Reload methods pass data changes to the miner or item table only while the panel is active and
 * the matching page is shown. The Diamond and Core shop tabs ask GlobalIAP for product info while
 * shopTimer is set; a successful reply adds entries and clears the timer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class MinersUI : MonoBehaviour
{
    /// <summary>
    /// The numeric values index pageBTs and contents, so both inspector lists must be in this
    /// order.
    /// </summary>
    private enum PageType
    {
        Leader = 0,
        Miner = 1,
        Item = 2,
        Shop = 3,
        Share = 4,
        Setting = 5,
    }

    public GameObject shopUI;
    public GameObject buffUI;
    public GameObject minerUI;
    public GameObject scrollViewMiner;
    public GameObject scrollViewItem;
    public GameObject content;
    public GameObject contentAll;
    public GameObject closeBT;
    public GameObject titleText;
    /// <summary>
    /// Starts as Leader (0). setPage reads it, so it must change only between the setPage(false)
    /// and setPage(true) calls.
    /// </summary>
    private PageType page;

    public List<GameObject> pageBTs = new List<GameObject>();
    public List<GameObject> contents = new List<GameObject>();
    public List<GameObject> minerListBT = new List<GameObject>();
    private Dictionary<MinerDataNew, GameObject> miners = new Dictionary<MinerDataNew, GameObject>();
    /// <summary>
    /// Tutorial arrow. Update hides it every frame and shows it again only on the Leader page at
    /// Progress 3. It is destroyed and set to null once Progress passes 3.
    /// </summary>
    public GameObject guideArrow;

    /// <summary>
    /// Shown at Progress 5, destroyed and set to null past 5, and left alone below 5.
    /// </summary>
    public GameObject guideSkillArrow;

    public GameObject leaderMinerUI;

    public GameObject leaderContent;
    public GameObject weaponContent;
    public GameObject tinkitContent;

    public GameObject leaderBTs;

    public GameObject leaderInfoBT;
    public GameObject leaderWeaponBT;
    public GameObject leaderTinkitBT;
    public GameObject minerTypeBT;
    public GameObject minerStarBT; 

    public GameObject minerRerollBT;

    public GameObject minerBTs;

    public GameObject shopRebuyImage;
    public GameObject shopRebuyBT;
    public GameObject shopBTs;
    public GameObject shopDiamondBT;
    public GameObject shopCoreBT;
    public GameObject shopDiamondContent;
    public GameObject shopCoreContent;
    public GameObject shopGoldBT;
    public GameObject shopGoldContent;
    /// <summary>
    /// Set to null in Start on platforms other than iPhone, so each later use must check for null.
    /// </summary>
    public GameObject shopIAPTip;

    public GameObject qqText;

    //页面管理-------------------------------------

    void Start ()
    {
        // Closing only deactivates the panel; the current page and its contents stay as they were
        // for the next time it opens.
        closeBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                HideUI();
            });

        //---------------------------------------

        pageBTs[0].GetComponent<Button>().onClick.AddListener(
                delegate ()
                {
                    // Hides the old page and re-enables its button, then shows the new page;
                    // swapping the order would hide the page just chosen.
                    setPage(false);
                    page = PageType.Leader;
                    setPage(true);
                });

        // The leader sub-tabs each show one of the three contents, paint their own button white
        // and dim the other two. Each also sets its own title, which replaces the generic one that
        // setPage wrote.
        leaderInfoBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                leaderContent.SetActive(true);
                weaponContent.SetActive(false);
                tinkitContent.SetActive(false);

                leaderInfoBT.GetComponent<Image>().color = Color.white;
                leaderWeaponBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                leaderTinkitBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Leader");
            });

        leaderWeaponBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                leaderContent.SetActive(false);
                weaponContent.SetActive(true);
                tinkitContent.SetActive(false);

                leaderInfoBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                leaderWeaponBT.GetComponent<Image>().color = Color.white;
                leaderTinkitBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Weapon");
            });

        leaderTinkitBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                leaderContent.SetActive(false);
                weaponContent.SetActive(false);
                tinkitContent.SetActive(true);

                leaderInfoBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                leaderWeaponBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                leaderTinkitBT.GetComponent<Image>().color = Color.white;

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Trinket");
            });

        //---------------------------------------

        pageBTs[1].GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                setPage(false);
                page = PageType.Miner;
                setPage(true);
            });

        // The button image shows the negation of the stored Tree flag. Clicking flips the flag,
        // updates the image and reloads the miner table. UpdateWithLayerAdd also reloads that
        // table only while the flag is true.
        minerRerollBT.GetComponent<HDButton>().ChangeImage(!GlobalPrefs.Tree());
        minerRerollBT.GetComponent<HDButton>().onClick.AddListener(
            delegate ()
            {
                GlobalPrefs.Tree(!GlobalPrefs.Tree());

                minerRerollBT.GetComponent<HDButton>().ChangeImage(!GlobalPrefs.Tree());

                scrollViewMiner.GetComponent<MinersTableView>().Reload();
            });

        for (int i = 0; i < minerListBT.Count; i++)
        {
            // Copies the loop counter because every delegate would otherwise capture the same
            // variable and see minerListBT.Count when clicked.
            int index = i;

            minerListBT[index].GetComponent<HDButton>().onClick.AddListener(
                delegate ()
                {
                    // Clicking the team already selected does nothing. A switch is refused with a
                    // tip while a load is in progress or a boss fight is on.
                    if (GlobalConfig.teamList == index)
                    {
                        return;
                    }

                    if (GlobalGame.loading != GlobalGame.LoadType.Not || GlobalGame.isBoss == GlobalGame.BossStatusType.Boss)
                    {
                        GlobalTips.addTipLite(GlobalCSV.Translate("TeamChangeTipLite"));

                        return;
                    }

                    // RemoveMiners runs while GlobalConfig.teamList still holds the old team, and
                    // AddMiners runs after the prefs and config both hold the new index.
                    GlobalController.main.RemoveMiners();

                    GlobalPrefs.TeamList(index);
                    GlobalConfig.teamList = index;

                    GlobalController.main.AddMiners();

                    for (int j = 0; j < minerListBT.Count; j++)
                    {
                        minerListBT[j].GetComponent<Image>().color = (index == j) ? Color.white : GlobalMath.colorWithRGBA(200, 200, 200, 128);
                    }

                    scrollViewMiner.GetComponent<MinersTableView>().Reload();

                    // The team counts are recomputed first because UpdateMinerCount reads
                    // GlobalData.minersTeamCount for the new teamList.
                    GlobalData.CheckMinersTeamCount();
                    UpdateMinerCount();
                });

            // Sets the starting highlight, white for the saved team and dimmed for the rest.
            minerListBT[i].GetComponent<Image>().color = (GlobalConfig.teamList == i) ? Color.white : GlobalMath.colorWithRGBA(200, 200, 200, 128);
        }

        minerTypeBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                GlobalController.eventsUI.minerTypeUI.GetComponent<MinerTypeUIs>().Build();
            });

        minerStarBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                GlobalController.minerStarUI.Build(GlobalData.me, true);
            });

        //---------------------------------------

        pageBTs[2].GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                setPage(false);
                page = PageType.Item;
                setPage(true);
            });

        pageBTs[3].GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                setPage(false);
                page = PageType.Shop;
                setPage(true);
            });

        //------------------------------------

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // The IAP list tip is kept only on iPhone. Elsewhere it is hidden and the reference is
            // dropped, which turns every later tip toggle into a no-op.
            shopIAPTip.GetComponent<Text>().text = GlobalCSV.Translate("IAPListTip");
        }
        else
        {
            shopIAPTip.SetActive(false);
            shopIAPTip = null;
        }

        shopRebuyBT.GetComponent<HDButton>().onClick.AddListener(
            delegate ()
            {
                GlobalController.eventsUI.iosIAPUI.SetActive(true);
            });

        shopDiamondBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                shopCoreContent.SetActive(false);
                // Only the Diamond tab shows shopBuffUI, which Build filled with the DiamondOutput
                // buff.
                shopBuffUI.SetActive(true);
                shopDiamondContent.SetActive(true);
                shopGoldContent.SetActive(false);

                shopCoreBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                shopGoldBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                shopDiamondBT.GetComponent<Image>().color = Color.white;

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Diamond");

                if(shopIAPTip != null) shopIAPTip.SetActive(true);

                // A product info request is made only while shopTimer is set. A successful reply
                // clears it, so later clicks stop asking.
                if (shopTimer != null)
                {
                    RequestIAPProduct();
                }
            });

        shopCoreBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                shopCoreContent.SetActive(true);
                shopBuffUI.SetActive(false);
                shopDiamondContent.SetActive(false);
                shopGoldContent.SetActive(false);

                shopCoreBT.GetComponent<Image>().color = Color.white;
                shopGoldBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                shopDiamondBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Core");

                if (shopIAPTip != null) shopIAPTip.SetActive(true);

                if (shopTimer != null)
                {
                    RequestIAPProduct();
                }
            });

        shopGoldBT.GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                shopCoreContent.SetActive(false);
                shopBuffUI.SetActive(false);
                shopDiamondContent.SetActive(false);
                shopGoldContent.SetActive(true);

                shopCoreBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);
                shopGoldBT.GetComponent<Image>().color = Color.white;
                shopDiamondBT.GetComponent<Image>().color = GlobalMath.colorWithRGBA(200, 200, 200, 128);

                titleText.GetComponent<Text>().text = GlobalCSV.Translate("Coin");

                // The Gold tab hides the IAP tip and never requests product info, because its
                // entries are not IAP products.
                if (shopIAPTip != null) shopIAPTip.SetActive(false);
            });

        //---------------------------------------

        pageBTs[4].GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                setPage(false);
                page = PageType.Share;
                setPage(true);
            });

        //---------------------------------------

        pageBTs[5].GetComponent<Button>().onClick.AddListener(
            delegate ()
            {
                setPage(false);
                page = PageType.Setting;
                setPage(true);
            });

        // Build must run before the Leader button is invoked. Because page already defaults to
        // Leader, that click runs setPage(false) and then setPage(true) on the same page, which
        // selects it and sets the title.
        Build ();
        pageBTs[0].GetComponent<Button>().onClick.Invoke();
        
        // The panel is hidden after setup, so the Update and data-forwarding methods return early
        // until it is shown again.
        gameObject.SetActive(false);

        SetActiveBTs();
    }

    public void SetActiveBTs()
    {
        // Tabs unlock once Progress exceeds 5. For example, at Progress 5 only Leader is visible;
        // at 6 Leader, Miner, Item, Shop and Setting are visible.
        bool active = GlobalData.user.Progress > 5;

        for(int i=0; i<pageBTs.Count; i++)
        {
            if(i == 0)
            {
                pageBTs[i].SetActive(true);
            }
            else if(i == 4)
            {
                // Index 4 (Share) is always hidden, whatever the progress.
                pageBTs[i].SetActive(false);
            }
            else
            {
                pageBTs[i].SetActive(active);
            }
        }
    }

    /// <summary>
    /// With show true, the page's button is made non-interactable to mark it as selected and its
    /// content is shown; with false both are reversed. Only the show call updates the button bars,
    /// the title and the tables.
    /// </summary>
    void setPage(bool show)
    {
        GameObject pageBT = pageBTs[(int)page];
        GameObject contentBT = contents[(int)page];

        pageBT.GetComponent<Button>().interactable = show ? false : true;

        contentBT.SetActive(show);

        if(show)
        {
            minerBTs.SetActive(page == PageType.Miner);

            // The leader sub-tab bar appears only after at least one core is owned or opened.
            leaderBTs.SetActive(page == PageType.Leader && (GlobalData.user.CoreCount != 0 || GlobalData.user.CoreOpened != 0));

            shopBTs.SetActive(page == PageType.Shop);

            // The rebuy image needs the Shop page and simplified Chinese, plus either the
            // IsForSale flag or an Android player.
            shopRebuyImage.SetActive(page == PageType.Shop && GameConfig.language == GlobalConfig.LanguageType.Zh_Hans
                && (GlobalGame.IsForSale || Application.platform == RuntimePlatform.Android));

            qqText.SetActive(page == PageType.Setting && GameConfig.language == GlobalConfig.LanguageType.Zh_Hans);

            //-----------------------------

            titleText.GetComponent<Text>().text = GlobalCSV.Translate(page.ToString());

            // For Leader and Shop, invoking the default sub-tab replaces the title just set with
            // that sub-tab's title. For Miner, UpdateMinerCount adds the team count to the title.
            switch (page)
            {
                case PageType.Miner:
                    {
                        scrollViewMiner.GetComponent<MinersTableView>().Reload();

                        UpdateMinerCount();
                    }
                    break;
                case PageType.Item:
                    {
                        scrollViewItem.GetComponent<ItemsTableView>().Reload();
                    }
                    break;
                case PageType.Leader:
                    {
                        //刷新表格
                        leaderInfoBT.GetComponent<Button>().onClick.Invoke();
                    }
                    break;
                case PageType.Shop:
                    {
                        //刷新表格
                        shopDiamondBT.GetComponent<Button>().onClick.Invoke();
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Returns early when the panel is hidden; the table is reloaded by setPage when its page is
    /// next shown. The miner table is reloaded only when the Tree flag is true.
    /// </summary>
    public void UpdateWithLayerAdd()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if(page == PageType.Item)
        {
            scrollViewItem.GetComponent<ItemsTableView>().Reload();
        }

        if (page == PageType.Miner && GlobalPrefs.Tree() == true)
        {
            scrollViewMiner.GetComponent<MinersTableView>().Reload();
        }
    }

	void Update ()
    {
        if (!gameObject.activeInHierarchy) 
        {
            return;
        }

        //-------------

        if (guideArrow != null)
        {
            guideArrow.SetActive(false);
        }

        if (guideSkillArrow != null)
        {
            // Below Progress 5 the skill arrow is left in whatever state it has.
            if (GlobalData.user.Progress == 5)
            {
                guideSkillArrow.SetActive(true);
            }
            else if (GlobalData.user.Progress > 5)
            {
                guideSkillArrow.GetComponent<ArrowUI>().Destroy();
                guideSkillArrow = null;
            }
        }

        //-------------

        switch (page)
        {
            case PageType.Leader:
                {
                    if(guideArrow != null)
                    {
                        if(GlobalData.user.Progress == 3)
                        {
                            guideArrow.SetActive(true);
                            // Keeps the arrow's own y position and moves its x to the position of
                            // the leader upgrade button, so it follows that button every frame.
                            guideArrow.GetComponent<RectTransform>().anchoredPosition = new Vector2(leaderMinerUI.GetComponent<MinerUI>().upgradeBT.GetComponent<RectTransform>().positionBase().x, guideArrow.GetComponent<RectTransform>().anchoredPosition.y);
                        }
                        else if(GlobalData.user.Progress > 3)
                        {
                            guideArrow.GetComponent<ArrowUI>().Destroy();
                            guideArrow = null;
                        }
                    }

                    // Recomputed every frame so the sub-tab bar appears as soon as a core is
                    // gained, without the page being switched.
                    leaderBTs.SetActive(GlobalData.user.CoreCount != 0 || GlobalData.user.CoreOpened != 0);
                }
                break;
            case PageType.Miner:
                {

                }
                break;
            case PageType.Item:
                {
                    
                }
                break;
            case PageType.Shop:
                {
                    
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Changes that arrive while the panel is hidden or showing another page are dropped here. The
    /// Reload in setPage rebuilds the table from current data when the page is shown. The methods
    /// below follow the same pattern.
    /// </summary>
    public void InsertMiner(MinerDataNew data)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (page == PageType.Miner)
        {
            scrollViewMiner.GetComponent<MinersTableView>().AddMiner(data);
        }
    }

    public void RemoveMiner(MinerDataNew data)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (page == PageType.Miner)
        {
            scrollViewMiner.GetComponent<MinersTableView>().RemoveMiner(data);
        }
    }

    public void ReloadMiner()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (page == PageType.Miner)
        {
            scrollViewMiner.GetComponent<MinersTableView>().Reload();
        }
    }

    /// <summary>
    /// Forwards only while the Item page is shown; otherwise the Item page picks the item up on its
    /// next reload.
    /// </summary>
    public void InsertItem(ItemDataNew data)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (page == PageType.Item)
        {
            Debug.Log("新增物品");
            scrollViewItem.GetComponent<ItemsTableView>().AddItem(data);
        }
    }

    public void UpdateMiner(MinerDataNew data)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (page == PageType.Miner)
        {
            scrollViewMiner.GetComponent<MinersTableView>().UpdateMiner(data);
        }
    }

    /// <summary>
    /// For example, with minersTeamCount[teamList] = 3 and TeamCount = 5, the title becomes the
    /// translated page name, two spaces, and then "3/5".
    /// </summary>
    public void UpdateMinerCount()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (page == PageType.Miner)
        {
            titleText.GetComponent<Text>().text = GlobalCSV.Translate(page.ToString()) + "  " + GlobalData.minersTeamCount[GlobalConfig.teamList] + "/" + GlobalData.user.TeamCount;
        }
    }


    //--------------build内容

    public void Build ()
    {
        // Runs once from Start. The leader miner view is built from GlobalData.me.
        leaderMinerUI.GetComponent<MinerUI>().Build(GlobalData.me);

        //---------------进度BUFF

        leaderContent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(GameConfig.width, leaderContent.GetComponent<GridLayoutGroup>().cellSize.y);
        // Builds the first four OverViewType values (0 to 3) as leader buff rows, each cell as
        // wide as GameConfig.width.
        for (int i =0; i<4; i++)
        {
            GameObject bl = Instantiate(buffUI);

            bl.GetComponent<BuffUI>().Build((GlobalConfig.OverViewType)i);

            //------
            
            bl.transform.SetParent(leaderContent.transform);

            // SetParent keeps the world transform by default, so z and scale are reset afterwards
            // to place the row flat and unscaled inside the layout.
            bl.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(bl.GetComponent<RectTransform>().anchoredPosition3D.x, bl.GetComponent<RectTransform>().anchoredPosition3D.y, 0);

            bl.transform.localScale = Vector3.one;
        }

        //---------------产量BUFF

        shopBuffUI.GetComponent<BuffUI>().Build(GlobalConfig.OverViewType.DiamondOutput);

        // Gold entries are taken from every pay config whose payType is Gold, whatever their
        // index.
        List<GameConfig.PayConfig> goldList = GameConfig.payConfigList.FindAll(p => p.payType == GlobalConfig.PayType.Gold);

        foreach (GameConfig.PayConfig info in goldList)
        {
            GameObject pu = Instantiate(shopUI);

            pu.GetComponent<ShopUI>().Build(info);

            //------

            pu.transform.SetParent(shopGoldContent.transform);

            pu.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(pu.GetComponent<RectTransform>().anchoredPosition3D.x, pu.GetComponent<RectTransform>().anchoredPosition3D.y, 0);

            pu.transform.localScale = Vector3.one;
        }
        //--------------商店-水晶

        for (int i = 1; i < GameConfig.payConfigList.Count; i++)
        {
            GameConfig.PayConfig info = GameConfig.payConfigList[i];
            if (!info.isIAP()) continue; //GlobalIAP's product list held only these

            if (info.productType == GlobalConfig.PayProductType.Gift)
            {
                GlobalController.eventsUI.giftUI.GetComponent<GiftUI>().Build(info);
                continue;
            }
            else if (info.productType == GlobalConfig.PayProductType.Death)
            {
                deathIAP = info;
                continue;
            }

            GameObject pu = Instantiate(shopUI);

            pu.GetComponent<ShopUI>().Build(info);

            //------

            pu.transform.SetParent(info.payType == GlobalConfig.PayType.Diamond ? shopDiamondContent.transform : shopCoreContent.transform);

            pu.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(pu.GetComponent<RectTransform>().anchoredPosition3D.x, pu.GetComponent<RectTransform>().anchoredPosition3D.y, 0);

            pu.transform.localScale = Vector3.one;
        }
    }

    //-----------------应用内购商店

    private GlobalTimer shopTimer = null;

    /// <summary>
    /// Blocks a second product request while one is pending. The callback sets it back to true
    /// whether or not the request succeeded.
    /// </summary>
    private bool shopReqAble = true;

    public GameObject shopBuffUI;

    public GameConfig.PayConfig deathIAP;

    /// <summary>
    /// Returns without action when a request is pending or the network is unreachable. In that case
    /// shopTimer stays set, so the next click on the Diamond or Core tab tries again.
    /// </summary>
    private void RequestIAPProduct ()
    {
        if (!shopReqAble)
        {
            return;
        }

        if (!GlobalTransport.IsReachability())
        {
            return;
        }

        shopReqAble = false;

        GlobalIAP.requestProductInfo(
            delegate (bool success)
            {
                shopReqAble = true;

                // If shopTimer was cleared while the request was pending, the reply is ignored.
                if (shopTimer == null)
                {
                    return;
                }

                if (success)
                {
                    // This pass starts at index 0 and adds a shop entry for each IAP config that
                    // is neither a Gift nor a Death, on top of the entries that Build already
                    // created.
                    for (int i = 0; i < GameConfig.payConfigList.Count; i++)
                    {
                        GameConfig.PayConfig info = GameConfig.payConfigList[i];
                        if (!info.isIAP()) continue; //GlobalIAP's product list held only these

                        if (info.productType == GlobalConfig.PayProductType.Gift)
                        {
                            GlobalController.eventsUI.giftUI.GetComponent<GiftUI>().Build(info);
                            continue;
                        }
                        else if (info.productType == GlobalConfig.PayProductType.Death)
                        {
                            deathIAP = info;
                            continue;
                        }

                        GameObject pu = Instantiate(shopUI);

                        pu.GetComponent<ShopUI>().Build(info);

                        //------

                        pu.transform.SetParent(info.payType == GlobalConfig.PayType.Diamond ? shopDiamondContent.transform : shopCoreContent.transform);

                        pu.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(pu.GetComponent<RectTransform>().anchoredPosition3D.x, pu.GetComponent<RectTransform>().anchoredPosition3D.y, 0);

                        pu.transform.localScale = Vector3.one;
                    }

                    // Removing the timer and setting it to null stops further requests. The IAP
                    // tip is then destroyed, because the product info has arrived.
                    GlobalTimers.RemoveTimer(shopTimer);
                    GlobalController.eventsUI.UpdateGiftAndCore(false);
                    shopTimer = null;

                    if (shopIAPTip != null)
                    {
                        Destroy(shopIAPTip);
                        shopIAPTip = null;
                    }
                }
            });
    }

    /// <summary>
    /// Used only by the close button; the panel can be shown again by activating its GameObject.
    /// </summary>
    private void HideUI()
    {
        gameObject.SetActive(false);
    }
}
