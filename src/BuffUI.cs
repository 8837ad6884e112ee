/*
 * One row of the leader buff list for an OverViewType. Build loads the row's icon and description
 * once. Update then refreshes the percentage text every frame while a game is playing and the row
 * is active.
 */
using UnityEngine;
using UnityEngine.UI;
using static GlobalConfig;
public class BuffUI : MonoBehaviour {
    public GameObject iconImage;
    public GameObject infoText;
    public GameObject countText;
    private OverViewType type;
    private GameObject infoUI;
    void Start() {

    }

    void Update() {
        if (!GlobalGame.isPlaying) return;
        if (gameObject.activeInHierarchy) {
            UpdateUI();
        }
    }

    private void UpdateUI() {
        setCountText();
    }

    public void Build(OverViewType _type) {
        type = _type;
        // The icon comes from the SpriteRenderer on the prefab named by the type's number; for
        // example, type 2 loads Prefabs/buff_2.
        iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/buff_" + (int)type) as GameObject).GetComponent<SpriteRenderer>().sprite;
        setInfoText();
        UpdateUI();
    }

    private void setCountText() {
        // Only these four types write text, so any other type leaves countText unchanged. For
        // example, BuffAttack 12 shows "+12%".
        switch (type) {
            case OverViewType.AttackAll:
                {
                    countText.GetComponent<Text>().text = "+" + GlobalData.user.BuffAttack + "%";
                    break;
                }
            case OverViewType.ItemValue:
                {
                    countText.GetComponent<Text>().text = "+" + GlobalData.user.BuffItem + "%";
                    break;
                }
            case OverViewType.GoldOutput:
                {
                    countText.GetComponent<Text>().text = "+" + GlobalData.user.BuffGold + "%";
                    break;
                }
            case OverViewType.DiamondOutput:
                {
                    countText.GetComponent<Text>().text = "+" + GlobalData.user.BuffDiamond + "%";
                    break;
                }
        }
    }

    private void setInfoText() {
        // AttackAll gets a second line from its key with "Special2" appended; every other type
        // shows only its own translation.
        if (type == OverViewType.AttackAll) {
            infoText.GetComponent<Text>().text = GlobalCSV.Translate(type.ToString()) + "\n" + GlobalCSV.Translate(type.ToString() + "Special2");
        }
        else {
            infoText.GetComponent<Text>().text = GlobalCSV.Translate(type.ToString());
        }
    }
}
