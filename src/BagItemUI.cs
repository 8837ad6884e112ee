/*
 * Item page that sets its translated title on wake and passes reload, insert and refresh requests
 * to the ItemsTableView on tableView, skipping them while the page is inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagItemUI : BagContentUI {
    public GameObject tableView;

    /// <summary>
    /// This private Awake hides the non-virtual base one, so the base call has to be made
    /// explicitly.
    /// </summary>
    private void Awake() {
        base.Awake();
        titleText.GetComponent<Text>().text = GlobalCSV.Translate(BagsUI.PageType.Item.ToString());
    }

    public override void Build() {
        tableView.GetComponent<ItemsTableView>().Reload();
    }

    public override void Show() {
        base.Show();
        // Rebuilding after activation reloads the table each time the page opens.
        Build();
    }

    public void InsertItem(ItemDataNew data) {
        if (!gameObject.activeInHierarchy) return;
        tableView.GetComponent<ItemsTableView>().AddItem(data);
    }

    public void UpdateItems() {
        if (!gameObject.activeInHierarchy) return;
        tableView.GetComponent<ItemsTableView>().UpdateItems();
    }
}
