/*
 * Leader page with three sub-tabs (leader info, weapon, trinket) switched by buttons. Each
 * button's listener activates one content object, hides the other two, sets the button states and
 * retitles the page. Awake fills the leader content with four buff rows and wires the buttons.
 * Show then resets to the leader tab by invoking that button's listener. Update hides all three
 * tab buttons until the user has a core, and weapon, trinket and miner updates are passed on to
 * child components.
 */
using UnityEngine;
using UnityEngine.UI;
using static GlobalConfig;

public class BagLeaderUI : BagContentUI {
    public GameObject minerUI;
    public GameObject leaderContent;
    public GameObject weaponContent;
    public GameObject tinkitContent;

    public BagButtonUI leaderInfoBT;
    public BagButtonUI leaderWeaponBT;
    public BagButtonUI leaderTinkitBT;
    public GameObject buffUI;
    private void Awake() {
        base.Awake();
        titleText.GetComponent<Text>().text = GlobalCSV.Translate(BagsUI.PageType.Leader.ToString());

        // Cell width is set to GameConfig.widthTrue, and the grid's existing cell height is kept.
        leaderContent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(GameConfig.widthTrue, leaderContent.GetComponent<GridLayoutGroup>().cellSize.y);

        // One BuffUI row is built for each OverViewType value from 0 to 3, and the grid lays the
        // rows out once they are parented.
        for (int i = 0; i < 4; i++) {
            var buff = Instantiate(buffUI);
            buff.GetComponent<BuffUI>().Build((OverViewType)i);
            buff.transform.SetParent(leaderContent.transform);
            // SetParent keeps the world transform by default, so z is reset to 0 and scale to 1 to
            // fit the parent.
            buff.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(buff.GetComponent<RectTransform>().anchoredPosition3D.x, buff.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
            buff.transform.localScale = Vector3.one;
        }

        leaderInfoBT.button.onClick.AddListener(() => {
            leaderContent.SetActive(true);
            weaponContent.SetActive(false);
            tinkitContent.SetActive(false);
            // The selected tab's button gets (false, true) and the other two get (true, false);
            // the other listeners follow the same pattern.
            leaderInfoBT.SetButtonEnable(false, true);
            leaderWeaponBT.SetButtonEnable(true, false);
            leaderTinkitBT.SetButtonEnable(true, false);
            // The title switches to the sub-tab name, replacing the page title set earlier in
            // Awake.
            titleText.GetComponent<Text>().text = GlobalCSV.Translate("Leader");
        });
        leaderWeaponBT.button.onClick.AddListener(() => {
            leaderContent.SetActive(false);
            weaponContent.SetActive(true);
            tinkitContent.SetActive(false);
            leaderInfoBT.SetButtonEnable(true, false);
            leaderWeaponBT.SetButtonEnable(false, true);
            leaderTinkitBT.SetButtonEnable(true, false);
            titleText.GetComponent<Text>().text = GlobalCSV.Translate("Weapon");
        });
        leaderTinkitBT.button.onClick.AddListener(() => {
            leaderContent.SetActive(false);
            weaponContent.SetActive(false);
            tinkitContent.SetActive(true);
            leaderInfoBT.SetButtonEnable(true, false);
            leaderWeaponBT.SetButtonEnable(true, false);
            leaderTinkitBT.SetButtonEnable(false, true);
            titleText.GetComponent<Text>().text = GlobalCSV.Translate("Trinket");
        });
    }

    private void Update() {
        if (!gameObject.activeInHierarchy) return;

        // The tabs show when the core count is nonzero or hasCore is set. Checking every frame
        // makes them appear as soon as a core is gained.
        bool isOn = GlobalData.user.CoreCount != 0 || GlobalData.hasCore;
        leaderInfoBT.gameObject.SetActive(isOn);
        leaderWeaponBT.gameObject.SetActive(isOn);
        leaderTinkitBT.gameObject.SetActive(isOn);
    }

    public override void Build() {
        minerUI.GetComponent<MinerUI>().Build(GlobalData.me);
    }

    public override void Show() {
        base.Show();
        // Invoking the listener reuses the tab-switch logic, so the page always reopens on the
        // leader tab.
        leaderInfoBT.button.onClick.Invoke();
        Build();
    }

    /// <summary>
    /// Weapon and trinket updates are passed on even while the page is hidden. The miner-count and
    /// attack updates are skipped in that case.
    /// </summary>
    public void UpdateWeapon(CoreDataNew cc) {
        weaponContent.GetComponent<ContentWeaponUI>().UpdateWeapon(cc);
    }

    public void UpdateTrinket(CoreDataNew cc) {
        tinkitContent.GetComponent<ContentTrinketUI>().UpdateTrinket(cc);
    }

    public void ChangeWeaponToNone() {
        weaponContent.GetComponent<ContentWeaponUI>().ChangeWeaponToNone();
    }

    public void UpdateMinerCount() {
        if (!gameObject.activeInHierarchy) return;
        minerUI.GetComponent<MinerUI>().UpdateLevelChangeUI();
    }

    public void UpdateLeaderAttack() {
        if (!gameObject.activeInHierarchy) return;
        minerUI.GetComponent<MinerUI>().UpdateAttackChange();
    }
}
