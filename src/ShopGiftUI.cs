/*
 * Sells a one-time gift pack on top of the ShopGroupUI list. BuildGift stores the gift's pay
 * config, shows its price and lists every CoreOne and DiamondBag config as non-clickable entries.
 * The pay button starts a purchase only on Android with payment open and cnCheck off, showing a
 * notice otherwise. PayEnd grants the listed contents, marks the gift as owned and refreshes the
 * event and main UIs.
 */
using Util;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ShopGiftUI : ShopGroupUI
{
    public GameObject onceText;
    public GameObject unlockText;
    public GameObject priceText;
    public GameObject payBT;

    List<GameConfig.PayConfig> datas = new List<GameConfig.PayConfig>();
    GameConfig.PayConfig data;

    /// <summary>
    /// Hides the base Start, so base.Start is called explicitly to keep the tip text and
    /// probability button set up.
    /// </summary>
    new void Start() {
        base.Start();

        payBT.GetComponent<Button>().onClick.AddListener(delegate() {
            // Clicks before BuildGift has supplied a config do nothing; the checks run in order,
            // so cnCheck wins over openPay, and ShowPay gets an empty result callback.
            if (data == null) {
                return;
            }

            if (GameConfig.cnCheck) {
                GlobalTips.addTip("该功能暂未开通。", GlobalCSV.Translate("OK"), null, true).Close();

                return;
            }

            if (!GameConfig.openPay) {
                GlobalTips.addTip("该功能暂未开通。\n如有疑问请联系客服QQ：10000", GlobalCSV.Translate("OK"), null, true).Close();

                return;
            }

            if (Application.platform == RuntimePlatform.Android) {
                
                GlobalPay.ShowPay(data.productType, null, delegate(bool success) {});
            }
            else {
                GlobalTips.addTip("该功能暂未开通。", GlobalCSV.Translate("OK"), null, true).Close();
            }
        });
        
        onceText.GetComponent<Text>().text = GlobalCSV.Translate("OnlyOnce");
        unlockText.GetComponent<Text>().text = GlobalCSV.Translate("GiftInfo");
    }

    /// <summary>
    /// Each Diamond config adds value2 to user.BuffDiamond at once and value1 to the diamonds
    /// granted; any other config adds value1 cores. E.g. a diamond config with value1 100 and a
    /// core config with value1 2 give diamond 100 and coreCount 2.
    /// </summary>
    public void PayEnd() {
        string msg = "\n";
        long diamond = 0;
        int coreCount = 0;

        for (int i = 0; i < datas.Count; i++) {
            GameConfig.PayConfig tData = datas[i];

            if (tData.payType == GlobalConfig.PayType.Diamond) {
                GlobalData.user.BuffDiamond += tData.value2;
                diamond += tData.value1;
                msg += string.Format(GlobalCSV.Translate("BuyTip"), tData.value1) + "\n";
            }
            else {
                coreCount += tData.value1;
                msg += string.Format(GlobalCSV.Translate("BuyCoreTip"), tData.value1) + "\n";
            }
        }

        // The loop only totals; cores and diamonds are credited inside the tip's OK and close
        // callbacks.
        GlobalTips.addTip(msg, GlobalCSV.Translate("OK"), delegate() {
            GlobalData.user.CoreCount += coreCount;
            while (coreCount > 0) { GlobalGame.AddCore(Vector3.zero); coreCount--; }
            GlobalData.UserAddDiamond(diamond);
            GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(diamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
        }, true).Close(delegate() {
            GlobalData.user.CoreCount += coreCount;
            while (coreCount > 0) { GlobalGame.AddCore(Vector3.zero); coreCount--; }
            GlobalData.UserAddDiamond(diamond);
            GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(diamond), GoldUI.TextSize.Normal, GoldUI.Parent.GoldUI);
        });

        GlobalData.user.Gift = true;
        GlobalController.eventsUI.UpdateGiftAndCore(false);

        // Auto battle is refreshed as enabled only when no boss is active.
        GlobalController.mainUI.UpdateAutoBattle(GlobalGame.isBoss == GlobalGame.BossStatusType.Not);
    }

    /// <summary>
    /// Reassigning datas drops the previous list, while shopDic keeps entries by id, so a rebuild
    /// reuses existing objects.
    /// </summary>
    public void BuildGift(GameConfig.PayConfig _data) {
        data = _data;
        datas = new List<GameConfig.PayConfig>();

        priceText.GetComponent<Text>().text = data.price;
        
        for (int i = 0; i < GameConfig.payConfigList.Count; i++) {
            GameConfig.PayConfig temp = GameConfig.payConfigList[i];

            if (temp.productType == GlobalConfig.PayProductType.CoreOne || temp.productType == GlobalConfig.PayProductType.DiamondBag) {
                datas.Add(temp);
                BuildShop(temp);
            }
        }
        
        // Gift entries only display contents, so every button in shopDic is disabled.
        foreach (GameObject obj in shopDic.Values) {
            obj.GetComponent<Button>().enabled = false;
        }
    }
}
