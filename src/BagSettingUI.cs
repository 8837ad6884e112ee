/*
 * Setting page that sets its translated title and opens the setting dialog through
 * GlobalController.settingUI when its button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagSettingUI : BagContentUI {
    public BagButtonUI settingBT;
    private void Awake() {
        base.Awake();
        titleText.GetComponent<Text>().text = GlobalCSV.Translate(BagsUI.PageType.Setting.ToString());

        settingBT.button.onClick.AddListener(() => {
            GlobalController.settingUI.ShowSetting();
        });
    }
}
