/*
 * Keeps scene-wide references to the cameras and UI panels in static fields so other code can
 * reach them without searching the scene. Awake copies these from inspector-assigned objects and
 * sets isLoad, and the static fields stay null until then. ReloadUI rebuilds the bag and shop
 * panels and hides a set of popups. The two exchange methods move a world-space sprite or Spine
 * skeleton under a UI canvas, copying its look and converting its scale and position through the
 * main camera.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine;
using Spine.Unity;

public class GlobalController : MonoBehaviour
{
    /// <summary>
    /// Stays false until Awake has assigned every static reference; ReloadUI checks it so a call
    /// made earlier does nothing instead of touching null panels.
    /// </summary>
    public static bool isLoad = false;
    
    //Camera
    public static MainCamera mainCamera;
    public static Camera uiCamera;
    
    //UI
    public static EventsUI eventsUI;
    public static BannerUI bannerUI;
    public static MainUI mainUI;
    public static LoadUI loadUI;
    public static GoldUI goldUI;
    public static Main main;
    public static DialogUI dialogUI;
    public static ChestOpenUI chestOpenUI;
    public static ChestInfoUI chestInfoUI;
    public static MinerHireUI minerHireUI;
    public static MinerInfoUI minerInfoUI;
    public static ShopsUI shopsUI;
    public static BagsUI bagsUI;
    public static AutosUI autosUI;
    public static BatchUI batchUI;
    public static MinerStarUI minerStarUI;
    public static DifficultyUI difficultyUI;
    public static DailyInfoUI dailyInfoUI;
    public static RebornUI rebornUI;
    public static SettingsUI settingUI;
    public static CoreOpenUI coreOpenUI;
    public static OfflineUI offlineUI;
    public static CaveEnterUI caveEnterUI;
    public static AccountUI accountUI;
    public static MinersUI minersUI; //legacy bottom menu (PurifyUI); not in today's scene
    
    /// <summary>
    /// Default parent used by both exchange methods when no parent is given.
    /// </summary>
    public static GameObject animationCanvas;
    public static GameObject infoUI;
    public GameObject infoObj;
    public static GameObject arrowUI;
    public GameObject arrowObj;
    
    
    public GameObject mainCameraObj;
    public GameObject uiCameraObj;
    public GameObject touchUIObj;
    public GameObject eventsObj;
    public GameObject bannerObj;
    public GameObject mainObj;
    public GameObject loadObj;
    public GameObject goldObj;
    public GameObject dialogObj;
    /// <summary>
    /// These panels are assigned as components in the inspector, so Awake copies them directly
    /// rather than calling GetComponent as it does for the GameObject fields above.
    /// </summary>
    public ChestOpenUI chestOpenUI_;
    public ChestInfoUI chestInfoUI_;
    public MinerHireUI minerHireUI_;
    public MinerInfoUI minerInfoUI_;
    public ShopsUI shopsUI_;
    public BagsUI bagsUI_;
    public AutosUI autosUI_;
    public BatchUI batchUI_;
    public MinerStarUI minerStarUI_;
    public DifficultyUI difficultyUI_;
    public DailyInfoUI dailyInfoUI_;
    public RebornUI rebornUI_;
    public SettingsUI settingUI_;
    public CoreOpenUI coreOpenUI_;
    public OfflineUI offlineUI_;
    public CaveEnterUI caveEnterUI_;
    public AccountUI accountUI_;
    public GameObject animationObj;

    private void Awake()
    {
        mainCamera = mainCameraObj.GetComponent<MainCamera>();
        uiCamera = uiCameraObj.GetComponent<Camera>();
        // Main is read from this same GameObject, so it must sit beside this component.
        main = GetComponent<Main>();
        eventsUI = eventsObj.GetComponent<EventsUI>();
        bannerUI = bannerObj.GetComponent<BannerUI>();
        mainUI = mainObj.GetComponent<MainUI>();
        loadUI = loadObj.GetComponent<LoadUI>();
        goldUI = goldObj.GetComponent<GoldUI>();
        dialogUI = dialogObj.GetComponent<DialogUI>();
        chestOpenUI = chestOpenUI_;
        chestInfoUI = chestInfoUI_;
        minerHireUI = minerHireUI_;
        minerInfoUI = minerInfoUI_;
        shopsUI = shopsUI_;
        bagsUI = bagsUI_;
        autosUI = autosUI_;
        batchUI = batchUI_;
        minerStarUI = minerStarUI_;
        difficultyUI = difficultyUI_;
        dailyInfoUI = dailyInfoUI_;
        rebornUI = rebornUI_;
        settingUI = settingUI_;
        coreOpenUI = coreOpenUI_;
        offlineUI = offlineUI_;
        caveEnterUI = caveEnterUI_;
        accountUI = accountUI_;
        animationCanvas = animationObj;
        infoUI = infoObj;
        arrowUI = arrowObj;
        // Set last so that a true value means all the assignments above have finished.
        isLoad = true;
    }

    /// <summary>
    /// 重置一些静态界面
    /// </summary>
    public static void ReloadUI()
    {
        if (!isLoad)
        {
            return;
        }
        // Bags are rebuilt showing every page type. Panels not listed here, such as rebornUI and
        // offlineUI, keep their current visibility.
        bagsUI.Build(BagsUI.PageType.All);
        shopsUI.Build();
        minerHireUI.gameObject.SetActive(false);
        minerInfoUI.gameObject.SetActive(false);
        chestOpenUI.gameObject.SetActive(false);
        chestInfoUI.gameObject.SetActive(false);
        minerStarUI.gameObject.SetActive(false);
        batchUI.gameObject.SetActive(false);
        autosUI.gameObject.SetActive(false);
        difficultyUI.gameObject.SetActive(false);
        dailyInfoUI.gameObject.SetActive(false);
        settingUI.gameObject.SetActive(false);
        coreOpenUI.gameObject.SetActive(false);
        caveEnterUI.gameObject.SetActive(false);
        accountUI.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// 把一个场景中的精灵转换成UI的Image并添加到指定Canvas下
    /// </summary>
    public static void exchangeSpriteToUI(GameObject g,GameObject parent = null)
    {
        // A null parent falls back to animationCanvas, so Awake must have run before this is
        // called.
        if (parent == null)
        {
            parent = animationCanvas;
        }
        //保存一些未来丢失的数据先
        Vector3 olds = g.transform.localScale;
        Vector3 oldp = g.transform.position;
        g.AddComponent<RectTransform>();
        g.AddComponent<Image>();
        g.transform.SetParent(parent.transform);
        // The Image shows the same sprite as the SpriteRenderer, and raycastTarget is off so the
        // copy does not catch UI clicks.
        g.GetComponent<Image>().sprite = g.GetComponent<SpriteRenderer>().sprite;
        g.GetComponent<Image>().raycastTarget = false;
        // The RectTransform is sized to the sprite's rect in pixels, and the scale below is
        // applied on top of that.
        Vector2 vec = g.GetComponent<SpriteRenderer>().sprite.rect.size;
        g.GetComponent<RectTransform>().sizeDelta = vec;
        // Converts world units to canvas units: the visible world height is twice the orthographic
        // size. For example, heightTrue 1920 and orthographicSize 5 give 192; an old localScale of
        // 1 then becomes 1 / 100 * 192 = 1.92.
        float scale = GameConfig.heightTrue / (mainCamera.cameraMain.orthographicSize * 2);
        g.transform.localScale = new Vector3(olds.x / 100 * scale, olds.y / 100 * scale, 1);
        // The saved world position is mapped by uiPosition into the parent canvas's local space.
        g.transform.localPosition = mainCamera.uiPosition(oldp);
    }
    
    /// <summary>
    /// 把一个场景中的骨骼动画转换成UI的Image并添加到指定Canvas下
    /// </summary>
    public static void exchangeSpineToUI(GameObject g,GameObject parent = null)
    {
        if (parent == null)
        {
            parent = animationCanvas;
        }
        //保存一些未来丢失的数据先
        Vector3 olds = g.transform.localScale;
        Vector3 oldp = g.transform.position;
        // The UI skeleton reuses the world skeleton's data asset and the MeshRenderer's material.
        // Initialize(true) builds its Skeleton, which the slot lookups below depend on.
        g.AddComponent<SkeletonGraphic>().skeletonDataAsset = g.GetComponent<SkeletonAnimation>().SkeletonDataAsset;
        g.GetComponent<SkeletonGraphic>().raycastTarget = false;
        g.GetComponent<SkeletonGraphic>().material = g.GetComponent<MeshRenderer>().material;
        g.GetComponent<SkeletonGraphic>().startingLoop = true;
        g.GetComponent<SkeletonGraphic>().Initialize(true);
        // The world-space components are disabled rather than removed, so their AnimationName,
        // timeScale and skeleton can still be read below.
        g.GetComponent<SkeletonAnimation>().enabled = false;
        g.GetComponent<MeshRenderer>().enabled = false;
        g.transform.SetParent(parent.transform);
        float scale = GameConfig.heightTrue / (mainCamera.cameraMain.orthographicSize * 2);
        g.transform.localScale = new Vector3(olds.x / 100 * scale, olds.y / 100 * scale, 1);
        g.transform.localPosition = mainCamera.uiPosition(oldp);
        // Restarts the animation the world skeleton was playing, at the same speed, on the new UI
        // skeleton; if none is set, the startingLoop setting above is left as is.
        if (g.GetComponent<SkeletonAnimation>().AnimationName != null)
        {
            GlobalStatic.startAnimation(g, g.GetComponent<SkeletonAnimation>().AnimationName,
                g.GetComponent<SkeletonAnimation>().timeScale);
        }
        // Copies the colour of the "diamond" slot from the world skeleton to the UI skeleton. The
        // newly built skeleton would otherwise not carry a tint set on the original at runtime.
        // This is skipped if either skeleton lacks the slot.
        Slot slotData1 =  g.GetComponent<SkeletonAnimation>().skeleton.FindSlot("diamond");
        Slot slot1 = g.GetComponent<SkeletonGraphic>().Skeleton.FindSlot("diamond");
        if (slotData1 != null && slot1 != null)
        {
            slot1.SetColor(new Color(slotData1.r,slotData1.g,slotData1.b,slotData1.a));
        }
        // The same colour copy for the "diamond_" slot, handled independently of the first.
        Slot slotData2 =  g.GetComponent<SkeletonAnimation>().skeleton.FindSlot("diamond_");
        Slot slot2 = g.GetComponent<SkeletonGraphic>().Skeleton.FindSlot("diamond_");
        if (slotData2 != null && slot2 != null)
        {
            slot2.SetColor(new Color(slotData2.r,slotData2.g,slotData2.b,slotData2.a));
        }
    }
}
