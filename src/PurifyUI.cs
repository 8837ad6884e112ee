/*
 * Shows a purify dialog listing the player's current item buff bonuses and two payment buttons,
 * one priced in diamonds and one in coins. Build opens the panel, sums the user's three buff
 * totals into one value, and derives both prices from it. Update re-checks the user's balances
 * every frame to enable or disable each button. Either button records an analytics event, closes
 * the panel and clicks the first page button of the miners UI.
 */
using UnityEngine;
using UnityEngine.UI;
using Umeng;

public class PurifyUI : MonoBehaviour {
	public GameObject returnButton;
	public GameObject maskReturnButton;

	public GameObject buttonDiamond;
	public GameObject buttonDiamondText;

	public GameObject buttonGold;
	public GameObject buttonGoldText;

	//文本
	public GameObject titleText;
	public GameObject contentText;

	//容器
	public GameObject main;

	/// <summary>
	/// Price in diamonds, set by Build and read by Update.
	/// </summary>
	private int diamondNeed;
	private ValuePower coinNeed;

	private void Start() {
		returnButton.GetComponent<Button>().onClick.AddListener(delegate() {
			gameObject.SetActive(false);

		});

		maskReturnButton.GetComponent<Button>().onClick.AddListener(delegate() {
			gameObject.SetActive(false);
		});
		buttonGold.GetComponent<Button>().onClick.AddListener(delegate() {
			Analytics.Event("mPurify");
			gameObject.SetActive(false);
			GlobalController.minersUI.pageBTs[0].GetComponent<Button>().onClick.Invoke();
		});
		buttonDiamond.GetComponent<Button>().onClick.AddListener(delegate() {
			Analytics.Event("mPurify");
			gameObject.SetActive(false);
			GlobalController.minersUI.pageBTs[0].GetComponent<Button>().onClick.Invoke();
		});
	}

	// Update is called once per frame
	private void Update() {
		// Runs every frame, so a button becomes usable as soon as the balance reaches its price.
		buttonDiamond.GetComponent<Button>().interactable = GlobalData.user.Diamond >= diamondNeed;
		buttonGold.GetComponent<Button>().interactable = GlobalData.user.CoinValue >= coinNeed;
	}

	public void Build() {
		gameObject.SetActive(true);

		// Each buff line is appended only when its bonus is non-zero.
		var attackPlayer = GlobalGame.valueIntWithBuffItem(GlobalConfig.ItemBuffType.GoldOutput, true);
		var attackAll = GlobalGame.valueIntWithBuffItem(GlobalConfig.ItemBuffType.AttackAll, true);
		var lucky = GlobalGame.valueIntWithBuffItem(GlobalConfig.ItemBuffType.Lucky, true);

		var content = GlobalCSV.Translate("PurifyTip");
		if (attackPlayer != 0) {
			content += "\n" + GlobalCSV.Translate(GlobalConfig.ItemBuffType.GoldOutput.ToString()) + "+" + attackPlayer + "%";
		}
		if (attackAll != 0) {
			content += "\n" + GlobalCSV.Translate(GlobalConfig.ItemBuffType.AttackAll.ToString()) + "+" + attackAll + "%";
		}
		if (lucky != 0) {
			content += "\n" + GlobalCSV.Translate(GlobalConfig.ItemBuffType.Lucky.ToString()) + "+" + lucky + "%";
		}

		var value = GlobalData.user.BuffAttack + GlobalData.user.BuffGold + GlobalData.user.BuffLucky;
		// A zero or negative total becomes 1, so the cheapest prices are 1 diamond and 1 coin.
		if (value <= 0) {
			value = 1;
		}
		// The divisor shrinks as the total gains digits, then stays at 1 from eight digits on. For
		// example, a total of 1234 has four digits, giving 1234 / 4 = 308 by integer division,
		// plus 1 = 309.
		diamondNeed = value / Mathf.Max(8 - value.ToString().Length, 1) + 1;
		// The coin price is the total squared times 10 to the power of its digit count minus one.
		// For example, 12 gives 144 * 10 = 1440.
		coinNeed = new ValuePower(value) * new ValuePower(value) * Mathf.Pow(10, value.ToString().Length - 1);

		contentText.GetComponent<Text>().text = content;
		titleText.GetComponent<Text>().text = GlobalCSV.Translate("Purify");
		GlobalStatic.refreshSizeWithLimit(contentText.GetComponent<Text>(), new Vector2(contentText.GetComponent<RectTransform>().sizeDelta.x, 0));
		// The text area is at least 200 tall, and the panel adds another 200 for the title and
		// buttons.
		contentText.GetComponent<RectTransform>().sizeDelta = new Vector2(contentText.GetComponent<RectTransform>().sizeDelta.x, Mathf.Max(200, contentText.GetComponent<RectTransform>().sizeDelta.y));
		main.GetComponent<RectTransform>().sizeDelta = new Vector2(main.GetComponent<RectTransform>().sizeDelta.x, 200 + contentText.GetComponent<RectTransform>().sizeDelta.y);

		buttonDiamondText.GetComponent<Text>().text = diamondNeed.ToString();
		buttonGoldText.GetComponent<Text>().text = GlobalConfig.ValuePowerToString(coinNeed);
		// Called directly so the buttons' enabled state matches the new prices without waiting for
		// the next frame.
		Update();
	}
}
