/*
 * Drives one shop entry button. Build takes a pay config, fills the name, icon, count and price
 * texts, and marks the entry free when its product type is Diamond. While the game is playing and
 * the entry is active, Update refreshes it each frame. For gold entries that refresh recomputes
 * the diamond price and the gold amount, and greys the entry out when the user lacks diamonds. The
 * click handler in Start reads the fields that Build and UpdateUI set: gold entries spend the
 * computed diamond price, and other paid entries open the platform payment on Android or show a
 * not-available tip. ShowADDiamond plays a video ad and credits diamonds when it succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using Vector2 = UnityEngine.Vector2;

public class ShopUI : MonoBehaviour
{
    public GameObject nameText;
    public GameObject countText;
    public GameObject priceText;
    public GameObject diamondImage;
    public Image iconImage;
    public FreeBT freeBT;

    /// <summary>
    /// Set by Build when the product type is Diamond. The click handler and UpdateUI both test it
    /// first, so it takes priority over the pay type.
    /// </summary>
    private bool isfree;
    private GameConfig.PayConfig data;
    /// <summary>
    /// gold and diamond are recomputed each frame by UpdateUI for gold entries; the click handler
    /// spends whatever diamond holds at click time.
    /// </summary>
    private ValuePower gold;
    private long diamond;

    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(
        () =>
        {
            if (isfree)
            {

            }
            else if (data.payType == GlobalConfig.PayType.Gold)
            {
                // The balance is checked again at click time rather than relying on the
                // interactable state set in UpdateUI.
                if (GlobalData.user.Diamond >= diamond)
                {
                    GlobalGame.buyGold(diamond);
                }
            }
            else
            {
                // Paid purchases pass three gates in order: cnCheck, then openPay, then the
                // platform. Any gate that fails shows a one-button tip with its close control
                // enabled and returns.
                if (GameConfig.cnCheck)
                {
                    GlobalTips.addTip("该功能暂未开通。", GlobalCSV.Translate("OK"), (System.Action)null).Close();
                    return;
                }
                if (!GameConfig.openPay)
                {
                    GlobalTips.addTip("该功能暂未开通。\n如有疑问请联系客服QQ：123456789", GlobalCSV.Translate("OK"), (System.Action)null).Close();
                    return;
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    GlobalPay.ShowPay(data.productType, null, delegate (bool success)
                    {
                    });
                }
                else
                {
                    GlobalTips.addTip("该功能暂未开通。", GlobalCSV.Translate("OK"), (System.Action)null).Close();
                    return;
                }
            }
        });
    }

    void Update()
    {
        if (!GlobalGame.isPlaying)
            return;

        if (!gameObject.activeInHierarchy)
            return;

        UpdateUI();
    }

    private void UpdateUI()
    {
        if (isfree)
        {
            nameText.GetComponent<Text>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
            countText.GetComponent<Text>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
            iconImage.color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
        }
        else if (data.payType == GlobalConfig.PayType.Gold)
        {
            // The price scales with the digit count of the user's diamonds: 10^(digits-1)/100
            // times value2. Example: 12345 diamonds has 5 digits, so the factor is 10^4/100 = 100,
            // and value2 = 5 gives a price of 500. With 99 diamonds the factor is 0.1, so the
            // value is 0.5.
            float value = Mathf.Pow(10, GlobalData.user.Diamond.ToString().Length - 1) / 100f * data.value2;
            diamond = (long)value;
            // value2 is the minimum price. Any factor below 1, which means fewer than three
            // digits, is raised to value2; the 0.5 above becomes 5.
            if(value < data.value2)
            {
                diamond = data.value2;
            }
            // The gold amount is the diamond price times the per-layer mine coin rate and the
            // user's gold buff total, then scaled by value1/10000 and the CoreGold multiplier, so
            // value1 acts as a ratio in ten-thousandths.
            gold = ((new ValuePower(diamond)) * GlobalGame.mineCoinWithLayer(GlobalData.user.LayerAll()) * GlobalData.user.BuffGoldAll()) * (data.value1 / 10000f * GlobalGame.valueWithCoreType(GlobalConfig.CoreType.CoreGold));

            // The button is enabled only when the user can afford the current price. Every colour
            // line below keys off this same interactable state.
            gameObject.GetComponent<Button>().interactable = GlobalData.user.Diamond >= diamond;
            gameObject.GetComponent<Image>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableBTColor;

            countText.GetComponent<Text>().text = gold.ValuePowerToString();

            nameText.GetComponent<Text>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
            countText.GetComponent<Text>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
            priceText.GetComponent<Text>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
            diamondImage.GetComponent<Image>().color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;
            iconImage.color = gameObject.GetComponent<Button>().interactable ? Color.white : GameConfig.disableColor;

            priceText.GetComponent<Text>().text = GlobalGame.diamondCountToString(diamond);
            // Sets the diamond icon's x to half the price text's preferred width and keeps its y,
            // so the icon tracks the length of the price string.
            diamondImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(priceText.GetComponent<Text>().preferredWidth / 2.0f, diamondImage.GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
    
    /// <summary>
    /// Sets data and isfree, which the click handler and UpdateUI read, and fills the static texts
    /// once.
    /// </summary>
    public void Build(GameConfig.PayConfig info)
    {
        data = info;
        isfree = (info.productType == GlobalConfig.PayProductType.Diamond);
        // The icon sprite comes from the SpriteRenderer on the prefab loaded from "Prefabs/" plus
        // the config id.
        iconImage.sprite = (GlobalResources.resourceForKey("Prefabs/" + info.id) as GameObject).GetComponent<SpriteRenderer>().sprite;

        nameText.GetComponent<Text>().text = info.name;

        // For Diamond and Core pay types, a nonzero value2 appends a translated second line to the
        // name.
        if (info.payType == GlobalConfig.PayType.Diamond && info.value2 != 0)
        {
            nameText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("DiamondInfo"), info.value2);
        }
        if (info.payType == GlobalConfig.PayType.Core && info.value2 != 0)
        {
            nameText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("CoreInfo"), info.value2);
        }

        // Gold entries leave countText and priceText for UpdateUI to fill each frame. Other types
        // show value1 and the fixed price string once here.
        if (info.payType == GlobalConfig.PayType.Gold)
        {
            diamondImage.SetActive(true);
        }
        else
        {
            countText.GetComponent<Text>().text = info.value1 + "";
            diamondImage.SetActive(false);
            priceText.GetComponent<Text>().text = info.price;
        }

        if (isfree)
        {
            freeBT.enabled = true;
            // freeBT is built from the Diamond entry in payConfigDic, whatever info was passed,
            // and its action runs freeBT.Do.
            freeBT.Build(GameConfig.payConfigDic[GlobalConfig.PayProductType.Diamond], FreeBT.FreeStatusType.Normal, () =>
            {
                freeBT.Do(delegate (bool success)
                {
                    if (success)
                    {
                    }
                });
            });
        }
        // Calls Update directly so the new config is drawn at once, still subject to Update's
        // isPlaying and active checks.
        Update();
    }

    /// <summary>
    /// Returns early when no ad is loaded. Background music is muted for the ad and restored when
    /// it ends. On success a tip shows value1 diamonds, and both its OK button and its close
    /// control add the diamonds and play the gain animation, so either path credits them.
    /// </summary>
    private void ShowADDiamond(GameConfig.PayConfig info)
    {
        if (!GlobalAD.IsLoaded())
            return;

        Umeng.Analytics.Event("mVideoDiamond");

        GlobalAudio.BGMVolume(0, false);
        GlobalAD.Show(delegate (bool success)
        {
            GlobalAudio.BGMVolume(1, false);

            if (success)
            {
                int diamond = info.value1;
                GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyTip"), diamond), GlobalCSV.Translate("OK"), delegate
                {
                    GlobalData.UserAddDiamond(diamond);
                    GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(diamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI, 0);
                }).Close(delegate
                {
                    GlobalData.UserAddDiamond(diamond);
                    GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(diamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI, 0);
                });
            }
        });
    }
}
