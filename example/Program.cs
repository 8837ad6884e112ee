// The host part: plays the Unity player's role. It registers what the scenes "Init" and "Main" and the
// prefabs Init instantiates hold, points the game at the server address given as its one argument, and
// runs the frame loop from scene Init with the device lines on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void Main(string[] args)
    {
        Setup(args.Length > 0 ? args[0] : "http://127.0.0.1:30001/");
        Host.LoadScene("Init");
        Host.RunWallClock(Console.In, Console.Out);
    }

    /// <summary>Registers the scenes and prefabs; the tests call it too.</summary>
    public static void Setup(string url)
    {
        Host.RegisterPrefab("sdk", () =>
        {
            GameObject sdk = new GameObject("sdk");
            HDSDK hdsdk = sdk.AddComponent<HDSDK>();
            sdk.AddComponent<HDSDKHttp>();
            // One panel per HDSDK.UIType, in its order.
            hdsdk.uiList = new List<HDSDKBase>
            {
                Panel<HDSDKInit>(sdk), Panel<HDSDKPhone>(sdk), Panel<HDSDKPhoneLogin>(sdk),
                Panel<HDSDKPhoneSignup>(sdk), Panel<HDSDKPhoneForget>(sdk),
            };
            return sdk;
        });
        Host.RegisterPrefab("loading", () =>
        {
            // The loading text shows with its overlay.
            GlobalLoading loading = new GameObject("loading").AddComponent<GlobalLoading>();
            loading.loadingObj = Child(loading.gameObject, "loadingObj");
            loading.loadingText = Child(loading.loadingObj, "loadingText", typeof(Text)).GetComponent<Text>();
            return loading.gameObject;
        });
        Host.RegisterPrefab("tips", () => new GameObject("tips", typeof(GlobalTips)));
        Host.RegisterPrefab("itemUI", () => new GameObject("itemUI", typeof(RectTransform), typeof(ItemUI)));
        Host.RegisterPrefab("minerUI", () => new GameObject("minerUI", typeof(RectTransform), typeof(MinerUI)));
        Host.RegisterPrefab("minerGroupUI", () => new GameObject("minerGroupUI", typeof(RectTransform), typeof(MinerGroupUI)));
        Host.RegisterPrefab("minerStarCell", () => new GameObject("minerStarCell", typeof(RectTransform), typeof(Button), typeof(MinerStarTableViewCell)));
        // The chest art per quality: its drop shows the batch count (SET_UP) and the item (END), its openNext the next
        // chest's item (END); its open moves a batch on (OVER).
        for (int q = 1; q <= 4; q++)
        {
            string name = "chestUI_" + q;
            Host.RegisterPrefab("Prefabs/" + name, () =>
            {
                GameObject chest = new GameObject(name, typeof(RectTransform), typeof(SkeletonGraphic));
                chest.GetComponent<SkeletonGraphic>().skeletonDataAsset = new SkeletonDataAsset { events =
                {
                    ["drop"] = new List<string> { "SET_UP", "END" }, ["openNext"] = new List<string> { "END" }, ["open"] = new List<string> { "OVER" },
                } };
                return chest;
            });
        }

        Host.RegisterScene("Init", () =>
        {
            new GameObject("TestTool").AddComponent<TestTool>().Language = GlobalConfig.LanguageType.None;
            Init init = new GameObject("Init").AddComponent<Init>();
            init.sdk = Resources.Load<GameObject>("sdk");
            init.loading = Resources.Load<GameObject>("loading");
            init.tips = Resources.Load<GameObject>("tips");
            // The title art: one per language, in LanguageType order from En.
            init.nameList = new List<GameObject> { Child(init.gameObject, "nameEn"), Child(init.gameObject, "nameZh") };
            // TestTool.Awake points the game at its own hosts; this machine's server replaces them
            // before the first frame.
            Host.Post(() => SetUrl(url));
        });
        Host.RegisterScene("Main", () =>
        {
            GameObject main = new GameObject("Main");
            GlobalController controller = main.AddComponent<GlobalController>();
            main.AddComponent<Main>();
            // The screens whose lists the scene fills; the rest are the engine's placeholders.
            BagsUI bags = Child(main, "BagsUI").AddComponent<BagsUI>();
            bags.pageBTs = Items<TabButtonUI>(bags.gameObject, "pageBT", 4).ConvertAll(t => t.gameObject);
            bags.contents = new List<GameObject>
            {
                Child(bags.gameObject, "leader", typeof(BagLeaderUI)), Child(bags.gameObject, "miner", typeof(BagMinerUI)),
                Child(bags.gameObject, "item", typeof(BagItemUI)), Child(bags.gameObject, "setting", typeof(BagSettingUI)),
            };
            bags.contents[1].GetComponent<BagMinerUI>().minerListBT = Items<BagButtonUI>(bags.contents[1], "teamBT", 3);
            // The leader's page shows; the others wait for their tabs.
            bags.contents.Skip(1).ToList().ForEach(c => c.SetActive(false));
            BagLeaderUI leader = bags.contents[0].GetComponent<BagLeaderUI>();
            // The weapon page, shown by its tab; a weapon's info shows while it is pressed.
            leader.weaponContent = Child(leader.gameObject, "weapons", typeof(ContentWeaponUI));
            leader.weaponContent.GetComponent<ContentWeaponUI>().infoUI = Hidden<InfoUI>(leader.weaponContent).gameObject;
            leader.weaponContent.SetActive(false);
            // The trinket page, shown by its tab; a trinket's info shows while it is pressed.
            leader.tinkitContent = Child(leader.gameObject, "trinkets", typeof(ContentTrinketUI));
            leader.tinkitContent.GetComponent<ContentTrinketUI>().infoUI = Hidden<InfoUI>(leader.tinkitContent).gameObject;
            leader.tinkitContent.SetActive(false);
            // The item page's table and its row prefab.
            GameObject items = bags.contents[2].GetComponent<BagItemUI>().tableView = Child(bags.contents[2], "itemTable", typeof(HDTableView), typeof(ItemsTableView));
            items.GetComponent<ItemsTableView>().itemUI = Resources.Load<GameObject>("itemUI");
            Viewport(items);
            // The miner page's table with its two row prefabs, and the star panel's consume list.
            MinersTableView miners = (bags.contents[1].GetComponent<BagMinerUI>().tableView = Child(bags.contents[1], "minerTable", typeof(HDTableView), typeof(MinersTableView))).GetComponent<MinersTableView>();
            miners.minerUI = Resources.Load<GameObject>("minerUI");
            miners.minerGroupUI = Resources.Load<GameObject>("minerGroupUI");
            Viewport(miners.gameObject);
            // The panels the game opens itself (Show, Build) wait hidden; the main screen's objects are shown.
            controller.minerStarUI_ = Hidden<MinerStarUI>(main);
            controller.minerStarUI_.tableView = Child(controller.minerStarUI_.gameObject, "minerStarTable", typeof(HDTableView), typeof(MinerStarTableView)).GetComponent<MinerStarTableView>();
            controller.minerStarUI_.tableView.minerStarCell = Resources.Load<GameObject>("minerStarCell");
            controller.bagsUI_ = bags;
            // The setting entries: the switches on the settings panel, the rest on the bags' setting page.
            SettingsUI settings = Hidden<SettingsUI>(main);
            controller.settingUI_ = settings;
            foreach (SettingUI.SettingType t in Enum.GetValues(typeof(SettingUI.SettingType)))
            {
                bool panel = t == SettingUI.SettingType.Music || t == SettingUI.SettingType.Sound || t == SettingUI.SettingType.Shake
                    || t == SettingUI.SettingType.Effect || t == SettingUI.SettingType.AD;
                Child(panel ? settings.gameObject : bags.contents[3], "setting" + t, typeof(Button), typeof(SettingUI)).GetComponent<SettingUI>().type = t;
            }
            // The event buttons, one per EventUI.EventType.
            EventsUI events = Child(main, "EventsUI").AddComponent<EventsUI>();
            controller.eventsObj = events.gameObject;
            List<GameObject> e = Enum.GetValues(typeof(EventUI.EventType)).Cast<EventUI.EventType>().Select(t =>
            {
                GameObject g = Child(events.gameObject, "event" + t, typeof(Button), typeof(EventUI));
                g.GetComponent<EventUI>().type = t;
                return g;
            }).ToList();
            events.minerEvent = e[0];
            events.chestEvent = e[1];
            events.caveEvent = e[2];
            events.coreEvent = e[3];
            events.dailyEvent = e[4];
            events.giftEvent = e[5];
            CaveEnterUI cave = Hidden<CaveEnterUI>(main);
            // The choices and the event's art are hidden (all) while the server picks the event.
            cave.all = Child(cave.gameObject, "all");
            cave.btGroup = Child(cave.all, "btGroup", typeof(GridLayoutGroup)).GetComponent<GridLayoutGroup>();
            cave.bts = Items<EventBT>(cave.btGroup.gameObject, "caveBT", 3);
            cave.contents = Items<Image>(cave.all, "content", Enum.GetValues(typeof(GlobalConfig.EventType)).Length - 1).ConvertAll(i => i.gameObject);
            controller.caveEnterUI_ = cave;
            controller.rebornUI_ = Hidden<RebornUI>(main);
            controller.chestOpenUI_ = Hidden<ChestOpenUI>(main);
            controller.chestInfoUI_ = Hidden<ChestInfoUI>(main);
            controller.minerInfoUI_ = Hidden<MinerInfoUI>(main);
            controller.shopsUI_ = Hidden<ShopsUI>(main);
            controller.autosUI_ = Hidden<AutosUI>(main);
            controller.batchUI_ = Hidden<BatchUI>(main);
            controller.difficultyUI_ = Hidden<DifficultyUI>(main);
            controller.dailyInfoUI_ = Hidden<DailyInfoUI>(main);
            // A daily chest's info shows while it is pressed.
            controller.dailyInfoUI_.infoUI = Hidden<InfoUI>(controller.dailyInfoUI_.gameObject).gameObject;
            CoreOpenUI core = controller.coreOpenUI_ = Hidden<CoreOpenUI>(main);
            // The core's art: its open animation shows the core (event SHOW), and the overlay may close.
            core.coreSpine = new GameObject("coreSpine", typeof(RectTransform), typeof(SkeletonGraphic));
            core.coreSpine.GetComponent<SkeletonGraphic>().skeletonDataAsset = new SkeletonDataAsset { events = { ["open"] = new List<string> { "SHOW" } } };
            controller.offlineUI_ = Hidden<OfflineUI>(main);
            controller.accountUI_ = Hidden<AccountUI>(main);
            // The hire overlay's miners, one per place of a batch.
            MinerHireUI hire = controller.minerHireUI_ = Hidden<MinerHireUI>(main);
            hire.contentObj = Child(hire.gameObject, "content");
            hire.minerUIList = Enumerable.Range(0, 3).Select(i => Child(hire.contentObj, "miner" + i, typeof(SkeletonGraphic)).GetComponent<SkeletonGraphic>()).ToList();
            MainUI mainUI = Child(main, "MainUI").AddComponent<MainUI>();
            mainUI.battleBTs = Items<Image>(mainUI.gameObject, "piece", GameConfig.pieceDiamondCount).ConvertAll(i => i.gameObject);
            controller.mainObj = mainUI.gameObject;
            // The platform list (main) and its mask wait hidden for a paid product.
            GlobalPay pay = new GameObject("GlobalPay").AddComponent<GlobalPay>();
            pay.mask = Child(pay.gameObject, "mask", typeof(Button));
            pay.main = Child(pay.gameObject, "main");
            pay.title = Child(pay.main, "title", typeof(Text));
            pay.cancelBT = Child(pay.main, "cancelBT", typeof(Button));
            pay.cancelBTText = Child(pay.cancelBT, "cancelBTText", typeof(Text));
            pay.plantforms = Items<Button>(pay.main, "payBT", 3).ConvertAll(b => b.gameObject);
            pay.plantformsText = Items<Text>(pay.main, "payText", 3).ConvertAll(t => t.gameObject);
            pay.mask.SetActive(false);
            pay.main.SetActive(false);
            GlobalShare share = new GameObject("GlobalShare").AddComponent<GlobalShare>();
            int platforms = Enum.GetValues(typeof(Platform)).Length;
            share.plantforms = Items<Button>(share.gameObject, "shareBT", platforms).ConvertAll(b => b.gameObject);
            share.plantformsText = share.plantforms.Select((b, i) => Child(b, "shareText" + i, typeof(Text))).ToList();
            // The page to write a post (Facebook, Twitter) waits hidden for its button.
            share.facebookMain = Child(share.gameObject, "facebookMain");
            share.facebookMainTitle = Child(share.facebookMain, "facebookMainTitle", typeof(Text));
            share.facebookInputText = Child(share.facebookMain, "facebookInputText", typeof(InputField));
            share.returnBT = Child(share.facebookMain, "returnBT", typeof(Button));
            share.returnBTText = Child(share.returnBT, "returnBTText", typeof(Text));
            share.shareBT = Child(share.facebookMain, "shareBT", typeof(Button));
            share.shareBTText = Child(share.shareBT, "shareBTText", typeof(Text));
            share.facebookMain.SetActive(false);
        });
    }

    static void SetUrl(string url)
    {
        GameConfig.HttpURL = url;
        GameConfig.HttpVersionURL = GameConfig.HttpURL + "update/" + GameConfig.ModuleName + "/version.json";
        GameConfig.HttpServerInfoURL = GameConfig.HttpURL + "api/serverinfo";
        GameConfig.HttpUrlConfigURL = GameConfig.HttpURL + "config/url/" + GameConfig.ModuleName;
    }

    static T Panel<T>(GameObject sdk) where T : HDSDKBase
    {
        return Child(sdk, typeof(T).Name).AddComponent<T>();
    }

    // A panel the game opens itself, hidden in the scene until then.
    static T Hidden<T>(GameObject main) where T : Component
    {
        GameObject g = Child(main, typeof(T).Name, typeof(T));
        g.SetActive(false);
        return g.GetComponent<T>();
    }

    // A table's viewport fills its page: a few rows in sight.
    static void Viewport(GameObject table)
    {
        (table.GetComponent<HDTableView>().viewport = Child(table, "viewport").GetComponent<RectTransform>()).sizeDelta = new Vector2(720, 600);
    }

    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject g = new GameObject(name, typeof(RectTransform), typeof(Image));
        g.transform.SetParent(parent.transform);
        foreach (Type t in components)
        {
            g.AddComponent(t);
        }
        return g;
    }

    // A list of n scene buttons (or texts), each named name + index and carrying a T.
    static List<T> Items<T>(GameObject parent, string name, int n) where T : Component
    {
        List<T> list = new List<T>();
        for (int i = 0; i < n; i++)
        {
            GameObject g = Child(parent, name + i, typeof(T) == typeof(Text) ? typeof(T) : typeof(Button));
            list.Add(g.GetComponent<T>() ?? g.AddComponent<T>());
        }
        return list;
    }
}
