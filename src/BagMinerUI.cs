/*
 * Miner page that lists miners in a MinersTableView, flips a stored tree-view preference and
 * switches between teams. Its title shows the active team's size against the team cap. A team
 * switch goes through GlobalGame.SwitchTeam, and its callback updates the team buttons, reloads
 * the table and recounts only on success. On failure it shows a short tip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BagMinerUI : BagContentUI {
    public GameObject tableView;
    public BagButtonUI minerChangeBT;
    public List<BagButtonUI> minerListBT = new List<BagButtonUI>();
    private void Awake() {
        base.Awake();
        minerChangeBT.ChangeIcon(GlobalPrefs.Tree());
        // The listener writes the negated preference, shows the icon for the new value and reloads
        // the table under it.
        minerChangeBT.button.onClick.AddListener(() => {
            GlobalPrefs.Tree(!GlobalPrefs.Tree());
            minerChangeBT.ChangeIcon(GlobalPrefs.Tree());
            tableView.GetComponent<MinersTableView>().Reload();
        });
        for (int i = 0; i < minerListBT.Count; i++) {
            // Copying i gives each listener its own index. Capturing the shared loop variable
            // would leave every listener seeing minerListBT.Count.
            var index = i;
            minerListBT[index].button.onClick.AddListener(delegate {
                GlobalGame.SwitchTeam(index, isSuccess => {
                    if (isSuccess) {
                        for (int j = 0; j < minerListBT.Count; j++) {
                            // Only the switched-to team's button gets (false, true); every other
                            // button gets (true, false).
                            minerListBT[j].SetButtonEnable(index != j, index == j);
                        }
                        tableView.GetComponent<MinersTableView>().Reload();
                        UpdateMinerCount();
                    }
                    else {
                        GlobalTips.addTipLite(GlobalCSV.Translate("TeamChangeTipLite"));
                    }
                });
            });
            // The initial button states mirror the user's current TeamIndex, using the same
            // pattern as a successful switch.
            minerListBT[i].SetButtonEnable(GlobalData.user.TeamIndex != i, GlobalData.user.TeamIndex == i);
        }
    }

    public override void Build() {
        tableView.GetComponent<MinersTableView>().Reload();
        UpdateMinerCount();
    }

    public override void Show() {
        base.Show();
        Build();
    }

    public void UpdateMinerCount() {
        if (!gameObject.activeInHierarchy) return;
        // For example, a current team holding 3 miners with TeamCount 5 gives the translated page
        // name, two spaces, then "3/5".
        titleText.GetComponent<Text>().text = GlobalCSV.Translate(BagsUI.PageType.Miner.ToString()) + "  " + GlobalData.teamList[GlobalData.user.TeamIndex].TeamList.Count + "/" + GlobalData.user.TeamCount;
    }

    public void UpdateMiner(MinerDataNew data) {
        if (!gameObject.activeInHierarchy) return;
        tableView.GetComponent<MinersTableView>().UpdateMiner(data);
    }
    public void UpdateMinersAttack() {
        if (!gameObject.activeInHierarchy) return;
        tableView.GetComponent<MinersTableView>().UpdateMinersAttack();
    }

    public void ReloadMiner() {
        if (!gameObject.activeInHierarchy) return;
        // Build both reloads the table and refreshes the title count.
        Build();
    }
    public void InsertMiner(MinerDataNew data) {
        if (!gameObject.activeInHierarchy) return;
        tableView.GetComponent<MinersTableView>().AddMiner(data);
    }
    public void RemoveMiner(MinerDataNew data) {
        if (!gameObject.activeInHierarchy) return;
        tableView.GetComponent<MinersTableView>().RemoveMiner(data);
    }
}
