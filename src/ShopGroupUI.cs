/*
 * Base shop panel: Build sets the header for a pay type and decides whether the probability button
 * shows. BuildShop creates or reuses one shopUI copy per pay config id under parent and hands it
 * the config. ShowConnectTip swaps the list for the tip text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Util;

public class ShopGroupUI : MonoBehaviour
{
    public GameObject parent;

    public GameObject flagText;

    public GameObject tipText;

    public GameObject content;

    public GameObject possibleBT;

    public GameObject shopUI;
    
    /// <summary>
    /// Keyed by PayConfig.id; a repeated id rebuilds the existing object instead of adding another.
    /// </summary>
    protected Dictionary<string, GameObject> shopDic = new Dictionary<string, GameObject>();
    
    protected GlobalConfig.PayType payType;

    protected void Start() {
        tipText.GetComponent<Text>().text = GlobalCSV.Translate("IAPListTip");

        if (possibleBT != null) {
            possibleBT.GetComponent<Button>().onClick.AddListener(delegate() {
                // Lists Common to Legendary, each as a colour code then its chance formatted with
                // "P", so 0.05 shows as 5% with two decimals.
                GlobalTips.addTip(GlobalCSV.Translate("Possibility"), string.Format(GlobalCSV.Translate("PossibilityTip"),
                    GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Common)),
                    GameConfig.corePossibilityDic[GlobalConfig.QualityType.Common].ToString("P"),
                    GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Rare)),
                    GameConfig.corePossibilityDic[GlobalConfig.QualityType.Rare].ToString("P"),
                    GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Epic)),
                    GameConfig.corePossibilityDic[GlobalConfig.QualityType.Epic].ToString("P"),
                    GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Legendary)),
                    GameConfig.corePossibilityDic[GlobalConfig.QualityType.Legendary].ToString("P")
                    ), GlobalCSV.Translate("OK"), null, true).Close();
            });
        }
    }
    
    public void Build(GlobalConfig.PayType _pay) {
        payType = _pay;
        
        // Key is "Pay" plus the enum name, e.g. PayType.Core gives "PayCore".
        flagText.GetComponent<Text>().text = GlobalCSV.Translate("Pay" + payType);

        if (possibleBT != null) {
            // Shown only for Simplified Chinese and the Core pay type.
            possibleBT.SetActive(GameConfig.language == GlobalConfig.LanguageType.Zh_Hans && _pay == GlobalConfig.PayType.Core);
        }
    }
    
    public void BuildShop(GameConfig.PayConfig _pay) {
        GameObject obj = null;

        if (shopDic.ContainsKey(_pay.id)) {
            obj = shopDic[_pay.id];
        }
        else {
            obj = Instantiate(shopUI);
            obj.transform.SetParent(parent.transform);
            // After reparenting, x and y are kept but z is forced to 0 and scale to 1.
            obj.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(obj.GetComponent<RectTransform>().anchoredPosition3D.x, obj.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
            obj.transform.localScale = Vector3.one;

            shopDic[_pay.id] = obj;
        }

        obj.GetComponent<ShopUI>().Build(_pay);
    }

    /// <summary>
    /// true shows the tip and hides content; false does the reverse.
    /// </summary>
    public void ShowConnectTip(bool _show) {
        content.SetActive(!_show);
        tipText.SetActive(_show);
    }
}
