/*
 * Builds the miner screens: a star-upgrade dialog that lets the player pick same-type,
 * same-quality miners to consume, and a list cell that levels up one miner or the player's own
 * entry. MinerStarUI.Build sets the target miner and price, then calls MinerStarTableView.Reload,
 * which fills the candidate list and sets the experience goal. Each MinerStarTableViewCell tap
 * goes to SelectMiner, which adds or removes experience and drops earlier picks when the total
 * overshoots. MinerStarUI.Update reads consumeExp and needExp every frame to drive the progress
 * bar. MinerUI cells poll affordability each frame and refresh their texts after each upgrade.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Table delegate for the star dialog; owns the candidate list and the current selection, which
/// MinerStarUI reads to check progress and send the upgrade.
/// </summary>
public class MinerStarTableView : MonoBehaviour, HDTableViewDelegate
{
    public GameObject minerStarCell;

    HDTableView tableview;

    /// <summary>
    /// Candidates in display order: selected ones first, then by descending star.
    /// </summary>
    public List<MinerDataNew> dataList = new List<MinerDataNew>();
    /// <summary>
    /// Candidates that belong to some team; filled only while team members are shown.
    /// </summary>
    public List<MinerDataNew> dataInteamList = new List<MinerDataNew>();
    /// <summary>
    /// Miners chosen for consumption; each one adds 2^Star to consumeExp.
    /// </summary>
    public List<MinerDataNew> consumeList = new List<MinerDataNew>();

    private bool hasTeam;
    private MinerDataNew data;
    /// <summary>
    /// Sum of 2^Star over consumeList, kept in step by every add and remove.
    /// </summary>
    public int consumeExp;
    /// <summary>
    /// Experience the target needs, 2^Star of the target; a star 3 target needs 8.
    /// </summary>
    public int needExp;

    /// <summary>
    /// Rebuilds the candidate list for _miner; _hasTeam decides whether miners already in a team
    /// appear, and _clearSelect drops the current selection.
    /// </summary>
    public void Reload(MinerDataNew _miner, bool _hasTeam, bool _clearSelect)
    {
        data = _miner;
        hasTeam = _hasTeam;

        if (_clearSelect)
        {
            consumeExp = 0;
            consumeList.Clear();
        }
        else if (!hasTeam)
        {
            for (int i = 0; i < consumeList.Count; i++)
            {
                MinerDataNew minerData = consumeList[i];
                if (dataInteamList.Contains(minerData))
                {
                    consumeList.Remove(minerData);
                    // Step back because Remove shifted the next entry into slot i.
                    i--;
                    consumeExp -= (int)Mathf.Pow(2, minerData.Star);
                }
            }
        }
        needExp = (int)Mathf.Pow(2, _miner.Star);
        dataList.Clear();
        dataInteamList.Clear();
        foreach (var item in GlobalData.miners)
        {
            // Reference comparison skips the target itself, so it never consumes itself.
            if ((object)_miner == (object)item)
                continue;

            // Only miners with the same Type and Quality and no more stars than the target
            // qualify.
            if (item.Star > _miner.Star || item.Type != _miner.Type || item.Quality != _miner.Quality)
                continue;

            bool has = false;
            foreach (var team in GlobalData.teamList)
            {
                if (team.TeamList.Contains(item.Id))
                {
                    has = true;
                    break;
                }
            }
            // With team members hidden, a miner in any team is skipped; otherwise it is listed and
            // flagged.
            if (has)
            {
                if (!hasTeam)
                {
                    continue;
                }
                else
                {
                    dataInteamList.Add(item);
                }
            }
                
            // Insertion sort: the item goes before the first entry that is unselected while the
            // item is selected, or that has the same selection state and fewer stars.
            bool insert = false;
            for (int i = 0; i < dataList.Count; i++)
            {
                var data = dataList[i];
                if (consumeList.Contains(item) && !consumeList.Contains(data))
                {
                    dataList.Insert(i, item);
                    insert = true;
                    break;
                }
                else if (consumeList.Contains(item) == consumeList.Contains(data) && item.Star > data.Star)
                {
                    dataList.Insert(i, item);
                    insert = true;
                    break;
                }
                else if (consumeList.Contains(item) == consumeList.Contains(data) && item.Star == data.Star)
                {
                    // At equal star and equal selection state, a team member is placed before the
                    // first non-team entry.
                    if(has && !dataInteamList.Contains(data))
                    {
                        dataList.Insert(i, item);
                        insert = true;
                        break;
                    }
                }
            }

            if (!insert)
            {
                dataList.Add(item);
            }
        }
        // The first call binds the table view to this delegate and returns without calling
        // ReloadData; later calls call ReloadData.
        if (tableview == null)
        {
            tableview = GetComponent<HDTableView>();
            tableview.initWithDelegate(this);
            return;
        }
        tableview.ReloadData(true);
    }


    /// <summary>
    /// Adds or removes one miner from the selection; _updateCell false skips redrawing cells whose
    /// selection was dropped, for callers that reload the whole table afterwards.
    /// </summary>
    public void SelectMiner(MinerDataNew _minerInfo, bool _select, bool _updateCell=true)
    {
        if (_select)
        {
            if (!consumeList.Contains(_minerInfo))
            {
                consumeList.Add(_minerInfo);
                consumeExp += (int)Mathf.Pow(2, _minerInfo.Star);
                // Overshoot handling: value is the excess, and earlier picks are walked from
                // newest to oldest, skipping the one just added at the end of the list.
                if (consumeExp > needExp)
                {
                    int value = consumeExp - needExp;
                    for (int i = consumeList.Count - 2; i >= 0; i--)
                    {
                        MinerDataNew data = consumeList[i];
                        // A pick is dropped if its experience fits within the remaining excess,
                        // and the oldest pick is dropped regardless. Example: need 8 with picks
                        // worth 4 and 2, adding 4 gives 10, excess 2, so the pick worth 2 goes and
                        // the total is 8. With picks worth 4 and 4, adding 1 gives 9 and excess 1;
                        // only the oldest 4 is dropped, leaving 5.
                        if (Mathf.Pow(2, data.Star) <= value || i == 0)
                        {
                            consumeList.Remove(data);
                            consumeExp -= (int)Mathf.Pow(2, data.Star);
                            value -= (int)Mathf.Pow(2, data.Star);
                            if (_updateCell)
                            {
                                // Redraws the dropped miner's cell as unselected if it is visible;
                                // CellWithIndex may return null for cells off screen.
                                MinerStarTableViewCell cell = (MinerStarTableViewCell)tableview.CellWithIndex(dataList.IndexOf(data));
                                if (cell != null)
                                {
                                    cell.Build(data, false, dataInteamList.Contains(data), this);
                                }
                            }
                            if (value <= 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            if (consumeList.Contains(_minerInfo))
            {
                consumeList.Remove(_minerInfo);
                consumeExp -= (int)Mathf.Pow(2, _minerInfo.Star);
            }
        }
    }

    /// <summary>
    /// Replaces the selection with one built from the lowest-star candidates up until the total
    /// matches needExp, then reloads while keeping it.
    /// </summary>
    public void AutoSelect()
    {
        if (dataList.Count <= 0)
        {
            return;
        }
        consumeList.Clear();
        consumeExp = 0;
        // Re-sorts by descending star so the loop below can take picks from the cheapest end;
        // entries with equal star keep their order.
        List<MinerDataNew> dataListNew = new List<MinerDataNew>();
        foreach (var item in dataList)
        {
            bool insert = false;
            for (int i = 0; i < dataListNew.Count; i++)
            {
                var data = dataListNew[i];
                if (item.Star > data.Star)
                {
                    dataListNew.Insert(i, item);
                    insert = true;
                    break;
                }
                else if (consumeList.Contains(item) && !consumeList.Contains(data) && item.Star == data.Star)
                {
                    dataListNew.Insert(i, item);
                    insert = true;
                    break;
                }
            }
            if (!insert)
            {
                dataListNew.Add(item);
            }
        }
        dataList = dataListNew;

        // Example with need 8 and stars 3,2,1,1,0: picks give 1, 3, 5, then 9; the overshoot drops
        // the oldest pick worth 1, reaching 8 and stopping.
        for (int i = dataList.Count - 1; i >= 0; i--)
        {
            var item = dataList[i];
            // Cells are not redrawn here because the Reload below rebuilds them all.
            SelectMiner(item , true , false);
            if (needExp == consumeExp)
                break;
        }
        // Passing false keeps the new selection, and Reload re-sorts so selected miners come
        // first.
        Reload(data, hasTeam, false);
    }

    public int numberOfCellsInTableView()
    {
        return dataList.Count;
    }

    /// <summary>
    /// Reuses a pooled cell if the table has one, otherwise instantiates the prefab, then draws it
    /// with its current selection and team flags.
    /// </summary>
    public HDTableViewCell cellForIndex(int index)
    {
        var info = dataList[index];
        HDTableViewCell cell = tableview.cellForIdentify(typeof(MinerStarTableViewCell).Name);
        if (cell == null)
        {
            var obj = Instantiate(minerStarCell);
            cell = obj.GetComponent<HDTableViewCell>();
        }
        ((MinerStarTableViewCell)cell).Build(info, consumeList.Contains(info), dataInteamList.Contains(info), this);
        return cell;
    }

    public float cellHeightForIndex(int index)
    {
        return 100;
    }
}

/// <summary>
/// Row in the star dialog showing one candidate with a selection toggle and a team marker.
/// </summary>
public class MinerStarTableViewCell : HDTableViewCell
{
    public IconUI minerIconUI;
    public Text nameText;
    public Text valueText;
    public Text attackText;
    public Text levelText;
    public SelectBT selectBT;
    public GameObject teamIconObj;

    private MinerDataNew data;
    private MinerStarTableView parent;
    // Use this for initialization
    void Start()
    {
        // The row and its toggle button both flip the toggle and report the new state to the
        // parent table.
        GetComponent<Button>().onClick.AddListener(() => {
            selectBT.Select(!selectBT.isSelect());
            if (parent != null)
            {
                parent.SelectMiner(data, selectBT.isSelect());
            }
        });
        selectBT.button.onClick.AddListener(delegate {
            selectBT.Select(!selectBT.isSelect());
            if (parent != null)
            {
                parent.SelectMiner(data, selectBT.isSelect());
            }
        });
    }

    /// <summary>
    /// Stores the miner and parent for the click handlers, then fills the texts and sets the toggle
    /// and team icon from the flags given.
    /// </summary>
    public void Build(MinerDataNew _data , bool isSelect , bool isTeam , MinerStarTableView _parent)
    {
        data = _data;
        parent = _parent;

        Color nameColor = GlobalGame.colorWithQuality(data.Quality);
        minerIconUI.BuildMinerData(_data, false , true);
        nameText.GetComponent<Text>().text = data.NameTrue(true);
        nameText.GetComponent<Text>().color = nameColor;
        valueText.GetComponent<Text>().text = data.Value.ToString();
        attackText.GetComponent<Text>().text = GlobalGame.minerAttackWithMinerData(data, false, 0).ValuePowerToString();
        levelText.GetComponent<Text>().text = data.Level.ToString();
        selectBT.Select(isSelect);
        teamIconObj.SetActive(isTeam);
    }
}

/// <summary>
/// Star-upgrade dialog for one miner: shows the current and next-star attack, the consumption
/// table, the experience bar and the diamond cost.
/// </summary>
public class MinerStarUI : MonoBehaviour
{
    public Button closeBT;
    public Button maskBT;
    public Text titleText;

    public IconUI minerIconUI;
    public Text minerNameText;
    public Text minerLevelText;
    public Text minerAttackText;
    public Text minerValueText;

    public Text minerLevelNameText;
    public Text minerAttackNameText;
    public Text minerValueNameText;

    public Slider progressSlider;
    public Text progressText;
    public Text showAllText;
    public Text tableTitleText;
    public Text noText;

    public SelectBT showAllSelectBT;

    public MinerStarTableView tableView;

    public Button autoSelectBT;
    public Text autoSelectText;

    public Button starBT;
    public Text starText;
    public Image starDimaondImage;
    public Text starCostText;

    public FreeBT freeBT;

    private MinerDataNew data;
    private int diamondNeed = 0;
    // Use this for initialization
    void Start()
    {
        maskBT.onClick.AddListener(delegate {
            gameObject.SetActive(false);
        });
        closeBT.onClick.AddListener(delegate {
            gameObject.SetActive(false);
        });
        // Flips the show-all toggle and reloads without clearing the selection; turning it off
        // also unselects team members.
        showAllSelectBT.button.onClick.AddListener(delegate {
            showAllSelectBT.Select(!showAllSelectBT.isSelect());
            tableView.Reload(data, showAllSelectBT.isSelect() , false);
            noText.gameObject.SetActive(tableView.dataList.Count <= 0);
        });
        starBT.onClick.AddListener(delegate {
            // Upgrading needs the selected experience to reach needExp; otherwise only a short tip
            // is shown.
            if (tableView.consumeExp < tableView.needExp)
            {
                GlobalTips.addTipLite(GlobalCSV.Translate("StarTipLite"));
                return;
            }
            GlobalTips.addTip(GlobalCSV.Translate("StarTip") , GlobalCSV.Translate("OK") , delegate () {
                // Sends the target, the chosen miners and the diamond price; on success it closes
                // at the star cap, else it rebuilds for the new star while keeping the show-all
                // toggle.
                GlobalGame.minerUpgradeStar(data , tableView.consumeList , diamondNeed, delegate (bool success) {
                    if (success)
                    {
                        GlobalTips.addTipLite(GlobalCSV.Translate("StarSuccessTipLite"));
                        if (data.Star >= GameConfig.minerStarMax)
                        {
                            closeBT.onClick.Invoke();
                        }
                        else
                        {
                            Build(data , false);
                        }
                    }
                    else
                    {
                        GlobalTips.addTipLite(GlobalCSV.Translate("StarFailedTipLite"));
                    }
                });
            } , true).Close(null);
        });
        autoSelectBT.onClick.AddListener(delegate {
            tableView.AutoSelect();
        });

        titleText.text = GlobalCSV.Translate("IncreaseStar");
        tableTitleText.text = GlobalCSV.Translate("StarConsume");
        showAllText.text = GlobalCSV.Translate("StarShowAll");
        noText.text = GlobalCSV.Translate("StarNo");
        starText.text = GlobalCSV.Translate("UpgradeStar");

        autoSelectText.text = GlobalCSV.Translate("StarAutoSelect");

        minerLevelNameText.GetComponent<Text>().text = GlobalCSV.Translate("Level");
        minerAttackNameText.GetComponent<Text>().text = GlobalCSV.Translate("Attack");
        minerValueNameText.GetComponent<Text>().text = GlobalCSV.Translate("Value");
    }

    /// <summary>
    /// Refreshes the progress text and bar every frame and disables the star button while diamonds
    /// are below diamondNeed.
    /// </summary>
    void Update()
    {
        if (!GlobalGame.isPlaying)
            return;

        if (!gameObject.activeInHierarchy)
            return;

        progressText.text = tableView.consumeExp + "/" + tableView.needExp + " " + GlobalCSV.Translate("StarExp");
        progressSlider.value = tableView.consumeExp;
        starBT.interactable = GlobalData.user.Diamond >= diamondNeed;
        starBT.GetComponent<Image>().color = starBT.interactable ? Color.white : GameConfig.disableBTColor;
        starDimaondImage.color = starBT.interactable ? Color.white : GameConfig.disableColor;
        starCostText.color = starBT.interactable ? Color.white : GameConfig.disableColor;
        starText.color = starBT.interactable ? Color.white : GameConfig.disableColor;
    }

    /// <summary>
    /// Opens the dialog for _data; _notShowAll false keeps the show-all toggle as it is, which the
    /// rebuild after a successful upgrade uses.
    /// </summary>
    public void Build(MinerDataNew _data , bool _notShowAll = true)
    {
        data = _data;
        gameObject.SetActive(true);
        // Price is 2^Star times 5^Quality; star 2 at quality 1 costs 4 × 5 = 20.
        diamondNeed = (int)Mathf.Pow(2, _data.Star) * (int)Mathf.Pow(5, (int)_data.Quality);
        if (_notShowAll)
        {
            showAllSelectBT.Select(false);
        }
        // Clears the selection, since any picks were chosen for the previous miner or star.
        tableView.Reload(_data , showAllSelectBT.isSelect() , true);

        progressSlider.minValue = 0;
        // Set after Reload, because Reload is what computes needExp.
        progressSlider.maxValue = tableView.needExp;

        Color nameColor = GlobalGame.colorWithQuality(data.Quality);
        minerIconUI.BuildMinerData(_data, false , true);
        minerNameText.GetComponent<Text>().text = data.NameTrue(true);
        minerNameText.GetComponent<Text>().color = nameColor;
        minerValueText.GetComponent<Text>().text = data.Value.ToString();
        ValuePower valuePowerCurrect = GlobalGame.minerAttackWithMinerData(data, false, 0);
        // The third argument 1 gives the next-star attack, shown in green as the gain over the
        // current value.
        ValuePower valuePowerNext = GlobalGame.minerAttackWithMinerData(data, false, 1);
        minerAttackText.GetComponent<Text>().text = valuePowerCurrect.ValuePowerToString() + "<color=#84bc1b>+" + (valuePowerNext - valuePowerCurrect).ValuePowerToString() + "</color>";
        minerLevelText.GetComponent<Text>().text = data.Level.ToString();
        noText.gameObject.SetActive(tableView.dataList.Count <= 0);
        starCostText.text = diamondNeed.ToString();
        // Alternative paid path with the same experience check and confirmation; the request
        // carries the target id under miner_id and the chosen ids under stuff_ids.
        freeBT.Build(GameConfig.payConfigDic[GlobalConfig.PayProductType.Star], FreeBT.FreeStatusType.Normal, delegate () {
            if (tableView.consumeExp < tableView.needExp)
            {
                GlobalTips.addTipLite(GlobalCSV.Translate("StarTipLite"));
                return;
            }
            GlobalTips.addTip(GlobalCSV.Translate("StarTip"), GlobalCSV.Translate("OK"), delegate () {
                JSONObject g = new JSONObject();
                g.AddField("miner_id", data.Id);
                JSONObject arr = JSONObject.arr;
                foreach (var item in tableView.consumeList)
                {
                    arr.list.Add(JSONObject.Create(item.Id));
                }
                g.AddField("stuff_ids", arr);
                freeBT.Do(delegate (bool success) {
                }, g);
            }, true).Close(null);
        });
        // Refreshes the bar and button at once rather than on the next frame; Update still returns
        // early when the game is not playing.
        Update();
    }
}

/// <summary>
/// List cell for one miner or for the player's own entry (type Me), with single and multi-level
/// upgrade buttons, a team toggle and an info button.
/// </summary>
public class MinerUI : HDTableViewCell
{
    public Button maskBT;

    public Text levelText;

    public Image valueIcon;
    public Text valueText;

    public Image attackIcon;
    public Text attackText;

    public Text nameText;

    public GameObject upgradeObj;
    public HDButton upgradeBT;
    public Image upgradeCoinImage;
    public Text upgradeCoinText;

    public IconUI minerIconUI;
    public SelectBT selectBT;

    public GameObject upgradeObj10;
    public HDButton upgradeBT10;
    public Image upgradeCoinImage10;
    public Text upgradeCoinText10;
    public Text upgradeText10;

    private MinerDataNew data;
    private bool isMe = false;
    private GlobalTimer upgradeTimer;
    /// <summary>
    /// Number of levels the multi button applies, set by ShowUpgrade10.
    /// </summary>
    private int upgradeLevelValue = 0;

    void Start()
    {
        // Each upgrade is followed by ShowUpgrade10 and then UpdateLevelChangeUI, in this order,
        // because the cost text of the multi button is filled only once ShowUpgrade10 has shown
        // it.
        upgradeBT.onClick.AddListener(delegate () {
            GlobalGame.upgradeMiner(data, 1);
            ShowUpgrade10();
            UpdateLevelChangeUI();
        });
        upgradeBT.onLongTouch.AddListener(delegate () {
            GlobalGame.upgradeMiner(data, 1);
            ShowUpgrade10();
            UpdateLevelChangeUI();
        });
        upgradeBT10.onClick.AddListener(delegate () {
            GlobalGame.upgradeMiner(data, upgradeLevelValue);
            ShowUpgrade10();
            UpdateLevelChangeUI();
        });
        upgradeBT10.onLongTouch.AddListener(delegate () {
            GlobalGame.upgradeMiner(data, upgradeLevelValue);
            ShowUpgrade10();
            UpdateLevelChangeUI();
        });

        selectBT.button.onClick.AddListener(delegate () {
            // Team changes are refused unless the boss status is Not; otherwise the toggle adds or
            // removes this miner from the team.
            if (GlobalGame.isBoss != GlobalGame.BossStatusType.Not)
            {
                GlobalTips.addTipLite(GlobalCSV.Translate("TeamChangeTipLite"));
                return;
            }
            if (GlobalGame.TeamContainsMiner(data, -1))
            {
                GlobalGame.TeamRemoveMinerReq(data, -1);
            }
            else
            {
                GlobalGame.TeamAddMinerReq(data, -1);
            }
        });
        maskBT.onClick.AddListener(delegate () {
            GlobalController.minerInfoUI.Build(data , false);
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

    /// <summary>
    /// Decides how many levels the multi button applies and whether it is shown, and restarts the
    /// timer that hides it again.
    /// </summary>
    void ShowUpgrade10()
    {
        upgradeLevelValue = GlobalGame.upgradeMinerAbledLevel(data);
 
        // A value of 1 while the multi button is already showing becomes 10; for other miners
        // within 10 levels below the player it is cut to the gap, e.g. player 25 and miner 20 give
        // 5.
        if (upgradeLevelValue == 1 && upgradeObj10.activeInHierarchy)
        {
            upgradeLevelValue = 10;
            if(data.Type != GlobalConfig.MinerType.Me && GlobalData.me.Level < data.Level + 10 && data.Level < GlobalData.me.Level)
            {
                upgradeLevelValue = GlobalData.me.Level - data.Level;
            }
        }

        // Never goes past levelMax; a miner 3 levels below the cap gets 3.
        if (upgradeLevelValue + data.Level > GameConfig.levelMax)
        {
            upgradeLevelValue = GameConfig.levelMax - data.Level;
        }
        upgradeText10.text = "+" + upgradeLevelValue;
        // At the cap, or with only one level to offer, the multi button is hidden and any pending
        // hide timer is removed.
        if (data.Level >= GameConfig.levelMax || upgradeLevelValue == 1)
        {
            if(upgradeTimer != null)
            {
                GlobalTimers.RemoveTimer(upgradeTimer);
                upgradeTimer = null;
            }
            // The level text moves between x = -215 when the multi button is hidden and x = -345
            // when it is shown.
            levelText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-215, levelText.GetComponent<RectTransform>().anchoredPosition.y);
            upgradeObj10.SetActive(false);
        }
        else
        {
            upgradeObj10.SetActive(true);
            levelText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-345, levelText.GetComponent<RectTransform>().anchoredPosition.y);
            // Resetting an existing timer rather than adding another keeps a single pending hide
            // while the player keeps tapping.
            if(upgradeTimer != null)
            {
                upgradeTimer.Reset();
            }
            else
            {
                upgradeTimer = GlobalTimers.AddTimer(delegate () {
                    upgradeObj10.SetActive(false);
                    levelText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-215, levelText.GetComponent<RectTransform>().anchoredPosition.y);
                    if (upgradeTimer != null)
                    {
                        GlobalTimers.RemoveTimer(upgradeTimer);
                        upgradeTimer = null;
                    }
                }, 2500f, -1f, 1);
            }
        }
    }

    /// <summary>
    /// update while data changed
    /// </summary>
    public void UpdateLevelChangeUI()
    {
        // Diamonds price the player's own entry, coins price other miners; level 0 is displayed as
        // 1.
        upgradeCoinText.text = isMe ? GlobalGame.cardDiamondWithLevel(data.Level, 1).ToString() : GlobalGame.cardCoinWithData(data, 1).ValuePowerToString();
        levelText.text = GlobalCSV.Translate("LV") + (data.Level != 0 ? data.Level : 1).ToString();
        attackText.text = GlobalGame.minerAttackWithMinerData(data, false, 0).ValuePowerToString();
        upgradeObj.SetActive(data.Level < GameConfig.levelMax);

        if (data.Level >= GameConfig.levelMax)
        {
            levelText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-85, levelText.GetComponent<RectTransform>().anchoredPosition.y);
        }
        if (upgradeObj10.activeInHierarchy)
        {
            if (isMe)
            {
                int value = GlobalGame.cardDiamondWithLevel(data.Level , upgradeLevelValue);
                // Values under 100000 are shown as plain digits, larger ones in
                // GlobalMath.intToString form.
                upgradeCoinText10.text = value < 100000 ? value+"" : GlobalMath.intToString(value); ;
            }
            else
            {
                upgradeCoinText10.text = GlobalGame.cardCoinWithData(data, upgradeLevelValue).ValuePowerToString();
            }
        }
        // For the player's entry, the value column shows the team count.
        if (data.Type == GlobalConfig.MinerType.Me)
        {
            valueText.text = GlobalData.user.TeamCount.ToString();
            // The list is indexed with TeamCount - 1, so a team count of 2 reads entry 1; once the
            // count exceeds the list, only the plain name is shown.
            if (GlobalData.user.TeamCount <= GameConfig.upgradeTeamCountList.Count)
            {
                nameText.text = GlobalCSV.Translate(GlobalConfig.MinerType.Me.ToString()) + string.Format(GlobalCSV.Translate("TeamUpgrade"), GameConfig.upgradeTeamCountList[GlobalData.user.TeamCount - 1]);
            }
            else
            {
                nameText.text = GlobalCSV.Translate(GlobalConfig.MinerType.Me.ToString());
            }

        }
    }

    /// <summary>
    /// while teamList changed
    /// </summary>
    void UpdateStatusChange()
    {
        bool contains = GlobalGame.TeamContainsMiner(data, -1);
        // Enabled when the team has room or this miner is already in it, so a member can always be
        // removed.
        selectBT.button.interactable = GlobalGame.canAddMinerTeam() || contains;
        selectBT.Select(contains);
    }

    public void UpdateValueChange()
    {
        if (data.Type != GlobalConfig.MinerType.Me)
            valueText.text = data.Value.ToString();
    }

    public void UpdateStarChange()
    {
        minerIconUI.BuildMinerData(data, false, true);
    }

    public void UpdateAttackChange()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        attackText.text = GlobalGame.minerAttackWithMinerData(data, false, 0).ValuePowerToString();
    }

    public void UpdateNameChange()
    {
        if (data.Type != GlobalConfig.MinerType.Me)
        {
            nameText.color = GlobalGame.colorWithQuality(data.Quality);
            nameText.text = data.NameTrue(true);
        }
    }
    /// <summary>
    /// only time to update
    /// </summary>
    private void UpdateUI()
    {
        // Runs every frame via Update: an upgrade button is enabled only when the player can
        // afford its cost, and it is greyed out otherwise.
        upgradeBT.interactable = isMe ? GlobalData.user.Diamond >= GlobalGame.cardDiamondWithLevel(data.Level, 1) : GlobalData.user.CoinValue >= GlobalGame.cardCoinWithData(data, 1);
        upgradeBT.GetComponent<Image>().color = upgradeBT.interactable ? Color.white : GameConfig.disableBTColor;
        upgradeCoinImage.color = upgradeBT.interactable ? Color.white : GameConfig.disableColor;
        upgradeCoinText.color = upgradeBT.interactable ? Color.white : GameConfig.disableColor;

        if (upgradeObj10.activeInHierarchy)
        {
            upgradeBT10.interactable = isMe ? GlobalData.user.Diamond >= GlobalGame.cardDiamondWithLevel(data.Level , upgradeLevelValue) : GlobalData.user.CoinValue >= GlobalGame.cardCoinWithData(data, upgradeLevelValue);
            upgradeBT10.GetComponent<Image>().color = upgradeBT10.interactable ? Color.white : GameConfig.disableBTColor;
            upgradeCoinImage10.color = upgradeBT10.interactable ? Color.white : GameConfig.disableColor;
            upgradeCoinText10.color = upgradeBT10.interactable ? Color.white : GameConfig.disableColor;
            upgradeText10.color = upgradeBT10.interactable ? Color.white : GameConfig.disableColor;
        }
        UpdateStatusChange();
    }

    /// <summary>
    /// Binds the cell to a miner and resets its per-miner state, because a cell may be reused for
    /// another miner.
    /// </summary>
    public void Build(MinerDataNew _info)
    {
        data = _info;
        minerIconUI.BuildMinerData(data, false , true);
        // The player's entry shifts the icon, value icon, attack icon and name 65 units left, and
        // uses a team icon for the value column.
        if (data.Type == GlobalConfig.MinerType.Me)//yourself
        {
            float offset = 65f;
            minerIconUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(85f - offset, minerIconUI.GetComponent<RectTransform>().anchoredPosition.y);
            valueIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(222f - offset, valueIcon.GetComponent<RectTransform>().anchoredPosition.y);
            attackIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(333f - offset, attackIcon.GetComponent<RectTransform>().anchoredPosition.y);
            nameText.GetComponent<RectTransform>().anchoredPosition = new Vector2(225f - offset, nameText.GetComponent<RectTransform>().anchoredPosition.y);

            valueIcon.sprite = (GlobalResources.resourceForKey("Prefabs/ui_normal_iconTeam") as GameObject).GetComponent<SpriteRenderer>().sprite;
        }
        else//miner
        {
            nameText.text = data.NameTrue(true);
        }
        nameText.color = GlobalGame.colorWithQuality(data.Quality);

        // Set before the refresh calls below, which choose diamonds or coins from it.
        isMe = data.Type == GlobalConfig.MinerType.Me;

        selectBT.gameObject.SetActive(!isMe);
        maskBT.interactable = !isMe;
        upgradeCoinImage.sprite = (GlobalResources.resourceForKey(isMe ? "Prefabs/diamond" : "Prefabs/gold") as GameObject).GetComponent<SpriteRenderer>().sprite;
        // Hides the multi button and drops its timer so none of the previous miner's upgrade state
        // carries over.
        upgradeObj10.SetActive(false);
        // upgradeObj10 was just deactivated, so activeSelf is false here and the position is
        // always -215.
        levelText.GetComponent<RectTransform>().anchoredPosition = new Vector2((upgradeObj10.activeSelf) ? -345 : -215, levelText.GetComponent<RectTransform>().anchoredPosition.y);
        upgradeCoinImage10.sprite = upgradeCoinImage.sprite;
        if (upgradeTimer != null)
        {
            GlobalTimers.RemoveTimer(upgradeTimer);
            upgradeTimer = null;
        }
        UpdateLevelChangeUI();
        UpdateValueChange();
        UpdateStarChange();
        UpdateUI();
    }

    /// <summary>
    /// Keeps the layout height at 140 and scales vertically to fit the requested height; a height
    /// of 70 gives a y scale of 0.5.
    /// </summary>
    public override void SetHeight(float height)
    {
        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(gameObject.GetComponent<RectTransform>().sizeDelta.x, 140f);
        gameObject.transform.localScale = new Vector3(1f, height / 140f, 1f);
    }
}
