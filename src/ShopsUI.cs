/*
 * Builds the shop panel as a vertical stack of purchase groups keyed by pay type. The stack holds
 * the scene's gift group plus three groups cloned from a template in Awake for pay types 1 to 3.
 * Show activates the panel and calls Build, which sets each group's connection tip and passes each
 * config in payConfigList to its group. Build then lays the groups out with UpdateContent. The
 * close button and the mask both just deactivate the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ShopsUI : MonoBehaviour
{
    public GameObject mask;
    public GameObject closeBT;
    public GameObject titleText;
    public GameObject giftUI;
    public GameObject cnText;
    public GameObject groupUI;
    public GameObject content;

    /// <summary>
    /// Maps each pay type to its group object. Awake replaces it with a fresh dictionary before
    /// filling it.
    /// </summary>
    private Dictionary<GlobalConfig.PayType, GameObject> groupDic = new Dictionary<GlobalConfig.PayType, GameObject>();

    void Awake()
    {
        Debug.Log("创建shopUI");
        groupDic = new Dictionary<GlobalConfig.PayType, GameObject>();
        giftUI.GetComponent<ShopGiftUI>().Build(GlobalConfig.PayType.Gift);
        groupDic.Add(GlobalConfig.PayType.Gift, giftUI);
        // Pay types 1, 2 and 3 each get a clone of groupUI under content. After reparenting, z is
        // reset to 0 and scale to one, so the clone sits flat at its design size.
        for (int i = 1; i < 4; i++)
        {
            GameObject temp = Instantiate(groupUI);
            temp.transform.SetParent(content.transform);
            temp.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(temp.GetComponent<RectTransform>().anchoredPosition3D.x, temp.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
            temp.transform.localScale = Vector3.one;
            temp.GetComponent<ShopGroupUI>().Build((GlobalConfig.PayType)i);
            groupDic.Add((GlobalConfig.PayType)i, temp);
        }
    }

    void Start()
    {
        closeBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            gameObject.SetActive(false);
        });
        mask.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            gameObject.SetActive(false);
        });
        titleText.GetComponent<Text>().text = GlobalCSV.Translate("Shop");
    }
    
    public void Show()
    {
        gameObject.SetActive(true);
        Build();
    }
    
    public void Build()
    {
        // Build does nothing while the panel is inactive, which is why Show activates the panel
        // first.
        if (!gameObject.activeInHierarchy)
            return;

        // Every group except Gold shows the connection tip while products are not ready.
        foreach (GlobalConfig.PayType id in groupDic.Keys)
        {
            (groupDic[id].GetComponent<ShopGroupUI>()).ShowConnectTip(id != GlobalConfig.PayType.Gold && !GlobalGame.isProductReady);
        }

        foreach (GameConfig.PayConfig config in GameConfig.payConfigList)
        {
            // Configs whose pay type has no group are skipped. Until products are ready, only Gold
            // configs are built. Gift configs go to ShopGiftUI and all others to ShopGroupUI.
            if (groupDic.ContainsKey(config.payType))
            {
                if (GlobalGame.isProductReady || config.payType == GlobalConfig.PayType.Gold)
                {
                    GameObject currentGroup = groupDic[config.payType];
                    if (config.payType == GlobalConfig.PayType.Gift)
                        currentGroup.GetComponent<ShopGiftUI>().BuildGift(config);
                    else
                        currentGroup.GetComponent<ShopGroupUI>().BuildShop(config);
                }
            }
        }

        UpdateContent();
    }

    private void UpdateContent()
    {
        // The gift group shows only if the user has not claimed the gift, has passed
        // giftActiveLayer, and the game is for sale.
        bool isGiftShowing = !GlobalData.user.Gift && GlobalData.user.LayerAll() > GameConfig.giftActiveLayer && GlobalGame.IsForSale;
        giftUI.SetActive(isGiftShowing);

        // Stacks groups downward by keys 0 to 3, so this relies on Gift being value 0. Each
        // group's y becomes minus the total height of the active groups above it. Example: groups
        // 0 and 2 active with heights 300 and 200 put group 1 and group 2 at -300 and group 3 at
        // -500.
        float offset = 0;
        for (int i = 0; i < 4; i++)
        {
            GameObject group = groupDic[(GlobalConfig.PayType)i];
            group.GetComponent<RectTransform>().anchoredPosition = new Vector2(group.GetComponent<RectTransform>().anchoredPosition.x, -offset);
            if (group.activeSelf)
            {
                offset += group.GetComponent<RectTransform>().sizeDelta.y;
            }
        }

        // The note text shows only for Simplified Chinese and is placed below the last group. The
        // content height is then set to the total offset so scrolling covers everything.
        cnText.SetActive(GameConfig.language == GlobalConfig.LanguageType.Zh_Hans);
        if (cnText.activeSelf)
        {
            cnText.GetComponent<RectTransform>().anchoredPosition = new Vector2(cnText.GetComponent<RectTransform>().anchoredPosition.x, -offset);
            offset += cnText.GetComponent<RectTransform>().sizeDelta.y;
        }

        content.GetComponent<RectTransform>().sizeDelta = new Vector2(content.GetComponent<RectTransform>().sizeDelta.x, offset);
    }
}
