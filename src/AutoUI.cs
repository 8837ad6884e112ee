/*
 * Draws one quality row of the auto-sell panel. Build stores the quality and the owner's callback
 * and colors the label. Each button click reports that quality with Miner or Chest. UpdateUI then
 * sets both toggles from GlobalData.autoDic.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;

public class AutoUI : MonoBehaviour
{
    public GameObject qualityText;
    public SelectBT selectBT1;
    public SelectBT selectBT2;

    GlobalConfig.QualityType type;
    System.Action<GlobalConfig.QualityType, GlobalConfig.AutoType> callback;

    void Start()
    {
        // A click changes nothing here; the owner decides what to do and then calls UpdateUI.
        selectBT1.button.onClick.AddListener(delegate ()
        {
            if (callback != null)
            {
                callback(type, GlobalConfig.AutoType.Miner);
            }
        });
        selectBT2.button.onClick.AddListener(delegate ()
        {
            if (callback != null)
            {
                callback(type, GlobalConfig.AutoType.Chest);
            }
        });
    }

    /// <summary>
    /// Call Build first, because type picks the entries read here; before Build, type holds the
    /// enum's default value.
    /// </summary>
    public void UpdateUI()
    {
        selectBT1.Select(GlobalData.autoDic[GlobalConfig.AutoType.Miner][type].IsAuto);
        selectBT2.Select(GlobalData.autoDic[GlobalConfig.AutoType.Chest][type].IsAuto);
    }

    public void Build(GlobalConfig.QualityType _type, System.Action<GlobalConfig.QualityType, GlobalConfig.AutoType> _callback)
    {
        type = _type;
        callback = _callback;
        qualityText.GetComponent<Text>().text = GlobalCSV.Translate(type.ToString());
        qualityText.GetComponent<Text>().color = GlobalGame.colorWithQuality(type);
    }
}
