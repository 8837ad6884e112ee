/*
 * Shows the settings panel through ShowSetting and hides it when either the panel's own button or
 * closeBT is clicked; the header is translated once in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using Util;

public class SettingsUI : MonoBehaviour
{
    public Button closeBT;
    public Text settingText;

    void Start() {
        gameObject.GetComponent<Button>().onClick.AddListener(delegate() {
            gameObject.SetActive(false);
        });
        
        closeBT.onClick.AddListener(delegate() {
            gameObject.SetActive(false);
        });
        
        settingText.text = GlobalCSV.Translate("SettingSetting");
    }

    public void ShowSetting() {
        this.gameObject.SetActive(true);


    }
}
