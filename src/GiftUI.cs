/*
 * A one-time gift panel that sells one product but grants a bundle of other pay configs. Build
 * fills the texts from the product being charged. It also collects every core-one and diamond-bag
 * config into datas and shows each one as a disabled shop entry. The pay button charges through
 * GlobalPay on Android and through IAP elsewhere when the network is reachable; otherwise it only
 * shows a tip. A successful payment runs PayEnd, which grants everything in datas, marks the gift
 * as bought and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GiftUI : MonoBehaviour
{
    public GameObject giftText;
    public GameObject closeBT;
    public GameObject mask;
    public GameObject infoText;
    public GameObject payBT;
    public GameObject parent;
    public GameObject priceText;
    public GameObject shopUI;
    /// <summary>
    /// Set to true by Build; nothing in this class sets it back.
    /// </summary>
    public bool build = false;

    /// <summary>
    /// data is the product that gets charged, while datas holds the configs that PayEnd actually
    /// grants.
    /// </summary>
    private GameConfig.PayConfig data;
    private List<GameConfig.PayConfig> datas = new List<GameConfig.PayConfig>();
    
    void Start ()
    {
        mask.GetComponent<Button>().onClick.AddListener(delegate()
        {
            this.gameObject.SetActive(false);
        });
        closeBT.GetComponent<Button>().onClick.AddListener(delegate()
        {
            this.gameObject.SetActive(false);
        });
        payBT.GetComponent<Button>().onClick.AddListener(delegate()
        {
            // A click before Build has set data does nothing.
            if (this.data == null)
            {
                return;
            }
            
            // The Android path skips both the reachability check and the loading overlay.
            if (Application.platform == RuntimePlatform.Android)
            {
                GlobalPay.ShowPay(data.productType, null, (bool success) => {

                    if (success)
                    {
                        this.PayEnd();
                    }
                    else
                    {
                        GlobalTips.addTipLite(GlobalCSV.Translate("PayError"));
                    }
                });
                return;
            }
            else if (GlobalTransport.IsReachability())
            {
                //IAP
                GlobalLoading.Loading(GlobalLoading.LoadingType.NoneUI);
                // The overlay and tip shown here are hidden at the top of the callback, before the
                // branch on success, so they close on failure too.
                GlobalTips.showTipLite(GlobalCSV.Translate("IAPTipLite"));
                GlobalIAP.doIAP(this.data, (bool success) => {
                    
                    GlobalLoading.LoadingHide();
                    GlobalTips.hideTipLite();
                    if (success)
                    {
                        this.PayEnd();
                    }
                    else
                    {
                        GlobalTips.addTipLite(GlobalCSV.Translate("PayError"));
                    }

                });
            }
            else
            {
                // With no network, only a confirm tip appears and no purchase starts.
                GlobalTips.addTip(GlobalCSV.Translate("IAPTip"), GlobalCSV.Translate("OK"));
            }
            
        });
    }

    /// <summary>
    /// Grants the bundle in datas, not the charged product. It totals price across all entries and
    /// sums value1 into diamond for diamond and core entries alike. For example, a bag with value1
    /// 100 and a core entry with value1 2 give diamond = 102.
    /// </summary>
    public void PayEnd()
    {
        int price = 0;
        int diamond = 0;
        string tipStr = "\n";
        for (int ii = 0; ii < this.datas.Count; ii++)
        {
            GameConfig.PayConfig val = this.datas[ii];
            if (val.payType == GlobalConfig.PayType.Diamond)
            {
                // For every diamond entry, the double-diamond counter is bumped before the
                // diamonds are added, the display is refreshed, and a big count text animates at
                // the diamond icon.
                GlobalData.UserAddDoubleDiamond();
                GlobalData.UserAddDiamond(val.value1);
                GlobalController.goldUI.UpdateDiamond();
                GlobalController.goldUI.animationCountText(new ValuePower(val.value1),
                    GlobalStatic.positionBase(GlobalController.goldUI.diamondIcon.GetComponent<RectTransform>())
                    ,GoldUI.Get.Diamond,GoldUI.TextSize.Big,GoldUI.Parent.AnimationUI);
                tipStr += string.Format(GlobalCSV.Translate("BuyTip"), val.value1) + "\n";
            }
            else
            {
                // Any entry that is not a diamond entry counts as cores. The new core count is
                // saved at once and the events UI is refreshed.
                GlobalData.user.CoreCount += val.value1;
                GlobalData.UpdateUser();
                tipStr += string.Format(GlobalCSV.Translate("BuyCoreTip"), val.value1) + "\n";
                GlobalController.eventsUI.RefreshCore(true);
            }
            // The price comes from the entry's per-language table, keyed by the current
            // GameConfig.language.
            price += val.priceDic[GameConfig.language];
            diamond += val.value1;
        }
        GlobalTips.addTip(tipStr, GlobalCSV.Translate("OK"));
        Umeng.GA.Pay(price, 1, diamond);
        //一次性操作
        GlobalData.user.Gift = true;
        // Saved once more after the loop so that the Gift flag persists.
        GlobalData.UpdateUser();
        GlobalController.eventsUI.UpdateGiftAndCore(false);
        // Closes the panel through the close button's own listener, the same path a user click
        // takes.
        this.closeBT.GetComponent<Button>().onClick.Invoke();
        GlobalController.mainUI.UpdateAutoBattle(GlobalGame.isBoss == GlobalGame.BossStatusType.Not);
    }


    public void Build(GameConfig.PayConfig _data)
    {
        this.build = true;
        this.data = _data;
        // datas is replaced on each Build, so calling Build again does not make PayEnd grant
        // entries twice.
        this.datas = new List<GameConfig.PayConfig>();
        giftText.GetComponent<Text>().text = this.data.name + GlobalCSV.Translate("OnlyOnce");
        infoText.GetComponent<Text>().text = GlobalCSV.Translate("GiftInfo");
        priceText.GetComponent<Text>().text = this.data.price;
        for (int ii = 0; ii < GameConfig.payConfigList.Count; ii++)
        {
            GameConfig.PayConfig val = GameConfig.payConfigList[ii];
            if (val.productType == GlobalConfig.PayProductType.CoreOne || val.productType == GlobalConfig.PayProductType.DiamondBag)
            {
                this.datas.Add(val);
                GameObject go = GameObject.Instantiate(shopUI);
                go.GetComponent<ShopUI>().Build(val);
                go.transform.SetParent(this.parent.transform);
                // Z is reset to 0 while x and y are kept after reparenting. Scale is reset because
                // SetParent keeps the world scale by default.
                go.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(go.GetComponent<RectTransform>().anchoredPosition3D.x,
                    go.GetComponent<RectTransform>().anchoredPosition3D.y,0);
                go.transform.localScale = Vector3.one;
                // The Button is disabled so the entries are for display only and cannot start a
                // purchase.
                go.GetComponent<Button>().enabled = false;
            }
        }
    }
    
}
