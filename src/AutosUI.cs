/*
 * Builds the auto-sell settings panel. Start makes one AutoUI row for each quality value 1 to 4. A
 * click on a row sends the changed setting to the server, and only after success applies it
 * locally and refreshes that row. The panel's own button and the close button both hide it, and
 * ShowAuto opens it.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;

public class AutosUI : MonoBehaviour
{
    public GameObject closeBT;

    public GameObject autoText;

    public GameObject parentObj;

    public GameObject autoUI;

    public Text minerText;
    public Text chestText;

    public Text settingAutoSellTip;

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(delegate ()
        {
            gameObject.SetActive(false);
        });

        closeBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            gameObject.SetActive(false);
        });

        autoText.GetComponent<Text>().text = GlobalCSV.Translate("SettingAuto");

        // i runs 1, 2, 3, 4 and is cast to QualityType, so no row is made for 0.
        for (int i = 1; i < 5; i++)
        {
            GameObject _ui = Instantiate(autoUI);
            _ui.GetComponent<AutoUI>().Build((GlobalConfig.QualityType)i, delegate (GlobalConfig.QualityType type, GlobalConfig.AutoType autoType) {
                GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "更改自动出售设置");
                // The request gets the current entry. SetAuto runs only when the reply code is 0,
                // so a failed request leaves both the stored setting and the row unchanged.
                StartCoroutine(ConfigAutoSellModel.Request(GlobalData.autoDic[autoType][type], function =>
                {
                    GlobalLoading.LoadingHide();
                    if (function.Br.Code == 0)
                    {
                        GlobalData.autoDic[autoType][type].SetAuto();
                        // _ui is declared inside the loop, so each callback refreshes its own row.
                        _ui.GetComponent<AutoUI>().UpdateUI();
                        Debug.Log("设置自动出售:" + autoType.ToString() + "品质:" + type.ToString() + "为:" + GlobalData.autoDic[autoType][type].IsAuto);
                    }
                    else
                    {
                        Debug.LogError("设置自动出售失败");
                    }
                }));
            });
            _ui.GetComponent<AutoUI>().UpdateUI();
            _ui.transform.SetParent(parentObj.transform);
            // SetParent keeps world position by default, so z is reset to 0 and scale to one to
            // make the row sit flat in the parent.
            _ui.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(_ui.GetComponent<RectTransform>().anchoredPosition3D.x, _ui.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
            _ui.transform.localScale = Vector3.one;
        }
        minerText.text = GlobalCSV.Translate("Miner");
        chestText.text = GlobalCSV.Translate("Chest");

        settingAutoSellTip.text = GlobalCSV.Translate("SettingAutoTip");
    }

    public void ShowAuto()
    {
        gameObject.SetActive(true);
    }
}
