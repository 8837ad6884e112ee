/*
 * Batch dialog for selling or buying several miners of one type and quality, or several chests of
 * one quality, at once. Build picks the mode and clears the other target. It prices by quality,
 * checks whether a core makes buying free and fills the slider to the owned count. Update re-reads
 * that count every frame to cap the slider and refresh totals and button state. The sell and buy
 * listeners take the chosen number from the owned list, call GlobalGame and close this dialog and
 * the related info panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BatchUI : MonoBehaviour {
    public IconUI iconUI;
    public Button sellBT;
    public Text sellText;
    public Text sellDiamondCountText;
    public Button buyBT;
    public Text buyText;
    public GameObject buyDiamondObj;
    public Text buyDiamondCountText;
    public Slider countSlider;
    public Text countText;
    public Text titleText;
    public Button closeBT;
    public Button maskBT;

    /// <summary>
    /// Build sets exactly one of these two fields, and the listeners check miner first.
    /// </summary>
    private MinerDataNew miner;
    private ChestDataNew chest;

    private int sellDiamond;
    private int buyDiamond;

    private bool isFree;

    private void Awake() {
        closeBT.GetComponent<Button>().onClick.AddListener(() => {
            gameObject.SetActive(false);
        });
        maskBT.GetComponent<Button>().onClick.AddListener(() => {
            gameObject.SetActive(false);
        });
        sellBT.GetComponent<Button>().onClick.AddListener(() => {
            if (miner != null) {
                var list = new List<MinerDataNew>(GlobalData.minersDic[miner.Type][miner.Quality]);
                // Only the last countSlider.value entries are kept. For example, with 7 owned and
                // the slider at 3, the first 4 are removed.
                if (list.Count > (int)countSlider.value) list.RemoveRange(0, list.Count - (int)countSlider.value);
                GlobalGame.sellMiners(list, GlobalStatic.positionBase(sellBT.GetComponent<RectTransform>()));
                gameObject.SetActive(false);
                // Closing the info panel and triggering the event button through onClick runs
                // their usual click handling.
                GlobalController.minerInfoUI.closeBT.GetComponent<Button>().onClick.Invoke();
                GlobalController.eventsUI.minerEvent.GetComponent<Button>().onClick.Invoke();
            }
            else if (chest != null) {
                var list = new List<ChestDataNew>(GlobalData.chestsDic[chest.Quality]);
                if (list.Count > (int)countSlider.value) list.RemoveRange(0, list.Count - (int)countSlider.value);
                GlobalGame.sellChests(list, GlobalStatic.positionBase(sellBT.GetComponent<RectTransform>()));
                gameObject.SetActive(false);
                GlobalController.chestInfoUI.closeBT.GetComponent<Button>().onClick.Invoke();
                GlobalController.eventsUI.chestEvent.GetComponent<Button>().onClick.Invoke();
            }
        });
        buyBT.GetComponent<Button>().onClick.AddListener(() => {
            if (miner != null) {
                var list = new List<MinerDataNew>(GlobalData.minersDic[miner.Type][miner.Quality]);
                if (list.Count > (int)countSlider.value) list.RemoveRange(0, list.Count - (int)countSlider.value);
                // Add throws on a repeated Id, so each Id in the selection must be unique.
                Dictionary<int, MinerDataNew> l = new Dictionary<int, MinerDataNew>();
                foreach (var m in list) {
                    l.Add(m.Id, m);
                }
                // The cap check compares only the current hired count with minerHiredCountMax. On
                // failure the dialog stays open.
                if (GlobalData.miners.Count >= GameConfig.minerHiredCountMax) {
                    GlobalTips.addTipLite(GlobalCSV.Translate("MinerHiredMaxTipLite"));
                    return;
                }
                // The cost is the selected count times buyDiamond unless free. For example, 3
                // miners of quality 2 cost 3 * 25 = 75.
                GlobalGame.hireMiners(l, isFree ? 0 : l.Count * buyDiamond, () => {
                    GlobalController.eventsUI.minerEvent.GetComponent<Button>().onClick.Invoke();
                });
                gameObject.SetActive(false);
                GlobalController.minerInfoUI.closeBT.GetComponent<Button>().onClick.Invoke();
            }
            else if (chest != null) {
                var list = new List<ChestDataNew>(GlobalData.chestsDic[chest.Quality]);
                if (list.Count > (int)countSlider.value) list.RemoveRange(0, list.Count - (int)countSlider.value);
                GlobalGame.openChests(list, isFree ? 0 : list.Count * buyDiamond, true);
                gameObject.SetActive(false);
                GlobalController.chestInfoUI.closeBT.GetComponent<Button>().onClick.Invoke();
            }
        });
        countSlider.onValueChanged.AddListener((float _value) => {
            changeValue((int)_value);
        });
        titleText.text = GlobalCSV.Translate("Batch");
    }

    private void Update() {
        if (!gameObject.activeInHierarchy) return;
        UpdateUI(false);
    }

    private void UpdateUI(bool _maxValue) {
        if (chest == null && miner == null) return;
        var value = 0;
        if (chest != null) {
            value = GlobalData.chestsDic[chest.Quality].Count;
        }
        else if (miner != null) {
            value = GlobalData.minersDic[miner.Type][miner.Quality].Count;
        }
        // The maximum follows the live owned count, so the slider caps down if the count drops.
        // Only Build passes true to jump to the maximum.
        countSlider.maxValue = value;
        if (_maxValue) {
            countSlider.value = value;
        }
        changeValue((int)countSlider.value);
    }

    private void changeValue(int _value) {
        countText.text = _value.ToString();
        sellDiamondCountText.text = "+" + _value * sellDiamond;
        // Buying is enabled when the diamonds cover the total or it is free. For example,
        // buyDiamond 25 at value 4 needs 100.
        buyBT.interactable = GlobalData.user.Diamond >= buyDiamond * _value || isFree;
        buyBT.GetComponent<Image>().color = buyBT.interactable ? Color.white : GameConfig.disableBTColor;
        buyText.color = buyBT.interactable ? Color.white : GameConfig.disableColor;
        // When free, the diamond row is hidden, so its colors and count are left untouched.
        if (!isFree) {
            buyDiamondObj.GetComponent<Image>().color = buyBT.interactable ? Color.white : GameConfig.disableColor;
            buyDiamondCountText.color = buyBT.interactable ? Color.white : GameConfig.disableColor;
            buyDiamondCountText.text = (_value * buyDiamond).ToString();
        }
    }

    public void Build(MinerDataNew _m) {
        chest = null;
        miner = _m;
        // Hiring is free when the CoreContract core's quality is at least the miner's quality.
        isFree = GlobalData.coreDic[GlobalConfig.CoreType.CoreContract].Quality >= _m.Quality;
        // With no price shown the label is centered; with a price it moves up 15 above the diamond
        // row.
        buyText.GetComponent<RectTransform>().anchoredPosition = isFree ? Vector2.zero : new Vector2(0, 15);
        buyDiamondObj.SetActive(!isFree);
        // Prices are powers of 5: quality 2 sells for 5 and costs 25 each. Quality 0 gives a sell
        // price of 0.2, which the cast truncates to 0.
        sellDiamond = (int)Mathf.Pow(5, (float)miner.Quality - 1);
        buyDiamond = (int)Mathf.Pow(5, (float)miner.Quality);
        sellText.text = GlobalCSV.Translate("Fire");
        buyText.text = GlobalCSV.Translate("Hire");
        iconUI.BuildMinerData(_m, false, true);
        gameObject.SetActive(true);
        // This runs after activation and sets the slider to the full owned count.
        UpdateUI(true);
    }

    public void Build(ChestDataNew _c) {
        chest = _c;
        miner = null;
        // Opening is free when the CoreKey core's quality is at least the chest's quality.
        isFree = GlobalData.coreDic[GlobalConfig.CoreType.CoreKey].Quality >= _c.Quality;
        buyText.GetComponent<RectTransform>().anchoredPosition = isFree ? Vector2.zero : new Vector2(0, 15);
        buyDiamondObj.SetActive(!isFree);
        sellDiamond = (int)Mathf.Pow(5, (float)chest.Quality - 1);
        buyDiamond = (int)Mathf.Pow(5, (float)chest.Quality);
        sellText.text = GlobalCSV.Translate("Sell");
        buyText.text = GlobalCSV.Translate("Open");
        iconUI.BuildDaily(GlobalConfig.DailyType.Chest, _c.Quality, true);
        gameObject.SetActive(true);
        UpdateUI(true);
    }
}
