/*
 * Shows a popup that summarises offline rewards. Start wires the Read button and fills the fixed
 * translated labels. Build(reward, callback) stores the callback and turns the double-reward
 * button on only when GameConfig.cnCheck is false. Build(reward, bool) shows the panel, picks a
 * random tip, builds one line for each non-zero reward part and positions the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class OfflineUI : MonoBehaviour
{
    public Text titleText;
    public Button readBT;
    public Text readText;
    public Text timeText;
    public Text tipText;
    public Text totalText;
    public Text offlineText;

    public FreeBT freeBT;
    public Text doubleText;

    RewardInfo reward;

    System.Action callBack;

    void Start() {
        readBT.onClick.AddListener(() => {
            // The popup closes only when a callback was stored, so a panel opened with the bool
            // overload alone stays open when Read is pressed.
            if(callBack != null) {
                callBack();
                gameObject.SetActive(false);
            }
        });
        readText.text = GlobalCSV.Translate("Read");
        totalText.text = GlobalCSV.Translate("Total");
        titleText.text = GlobalCSV.Translate("Offline");
        doubleText.text = GlobalCSV.Translate("OfflineDouble");
    }

    public void Build(RewardInfo _reward, System.Action _callBack) {
        callBack = _callBack;
        Build(_reward, !GameConfig.cnCheck);
    }

    public void Build(RewardInfo _reward, bool _double) {
        reward = _reward;
        gameObject.SetActive(true);
        // The translated "Tips" text holds several tips separated by newlines; Random.Range with
        // int bounds excludes the upper bound, so the index stays between 0 and Length-1.
        string[] tips = GlobalCSV.Translate("Tips").Split('\n');
        tipText.text = GlobalCSV.Translate("TipsTell") + "\n";
        tipText.text += tips[Random.Range(0, tips.Length)];
        timeText.text = string.Format(GlobalCSV.Translate("OfflineTime"), GlobalGame.TimestampToStringMin(reward.min));
        string str = string.Empty;
        if (reward.caveCount != 0) {
            str += string.Format(GlobalCSV.Translate("OfflineTipCave"), reward.caveCount);
        }
        if(reward.miners.Count != 0 || reward.minerSell != 0) {
            // The count is kept miners plus auto-sold ones. For example, 3 miners and 2 sold shows
            // 5, followed by a note for the 2 auto-sold.
            str += "\n" + string.Format(GlobalCSV.Translate("OfflineTipMiner"), reward.miners.Count + reward.minerSell);
            if(reward.minerSell != 0) {
                str += string.Format(GlobalCSV.Translate("OfflineTipMinerAuto"), reward.minerSell);
            }
        }
        if (reward.chests.Count != 0 || reward.chestSell != 0) {
            str += "\n" + string.Format(GlobalCSV.Translate("OfflineTipChest"), reward.chests.Count + reward.chestSell);
            if (reward.chestSell != 0) {
                str += string.Format(GlobalCSV.Translate("OfflineTipChestAuto"), reward.chestSell);
            }
        }
        if (reward.gold.value != 0) {
            str += "\n" + string.Format(GlobalCSV.Translate("OfflineTipGold"), reward.gold.ValuePowerToString());
        }
        if (reward.diamond != 0) {
            str += "\n" + string.Format(GlobalCSV.Translate("OfflineTipDiamond"), GlobalGame.diamondCountToString(reward.diamond));
        }
        offlineText.text = str;
        // With the double button shown, Read shifts 155 left to make room; otherwise it is centred
        // at x 0, and y is kept.
        readBT.GetComponent<RectTransform>().anchoredPosition = new Vector2(_double ? -155 : 0, readBT.GetComponent<RectTransform>().anchoredPosition.y);
        freeBT.gameObject.SetActive(_double);
        if (_double) {
            freeBT.Build(GameConfig.payConfigDic[GlobalConfig.PayProductType.Offline], FreeBT.FreeStatusType.Normal, () => {
                freeBT.Do((success) => {
                });
            });
        }
    }
}
