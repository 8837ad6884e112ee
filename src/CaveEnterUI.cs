/*
 * Runs the cave event panel as a three-step exchange. Build(event, quality) stores the current
 * event and quality, shows that event's background and option buttons, and fades the background
 * in. Pressing an option sends GlobalGame.SelectCave with the stored event, quality and button
 * position. Build(index, response) then shows the outcome as text and icons, or chains straight
 * into the next event. The OK button hides the panel and passes the stored response to
 * GlobalGame.EndCave, so eventCurrent, quality and result are state shared across these calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using static GlobalConfig;
using Protocol;
using System;
using EventType = GlobalConfig.EventType;
using Vector2 = UnityEngine.Vector2;

public class CaveEnterUI : MonoBehaviour {

	/// <summary>
	/// Option buttons; a button's position in this list is the option index sent to SelectCave and
	/// used in translation keys.
	/// </summary>
	public List<EventBT> bts = new List<EventBT>();
	public List<GameObject> contents = new List<GameObject>();
	/// <summary>
	/// Uniform scale applied to every result icon spawned below.
	/// </summary>
	private static float iconScale = 1f;
	/// <summary>
	/// Icons spawned for the latest result; they are destroyed and the list cleared before the next
	/// result fills it.
	/// </summary>
	private List<GameObject> iconList = new List<GameObject>();

	public GameObject all;
	public UnityEngine.UI.GridLayoutGroup btGroup;
	public RectTransform content;
	public Text infoText;
	public Button okBT;
	public Text resultText;
	public GameObject iconParent;
	public GameObject iconUI;
	public InfoUI infoUI;
	private GameObject contentCurrent;
	private EventType eventCurrent;
	private GlobalConfig.QualityType quality;
	private MagicCaveSelectResp result;

	void Start () {
		// Stretches content to the real screen width while keeping its aspect ratio, e.g. 720x360
		// with widthTrue 1080 becomes 1080x540.
		content.sizeDelta = new Vector2(GameConfig.widthTrue , content.sizeDelta.y / content.sizeDelta.x * GameConfig.widthTrue);

		// On screens taller than the design height, content moves up 230, the button grid gains 50
		// bottom padding, and the two texts rise 50 and 100.
		if(GameConfig.heightTrue > GameConfig.height) {
			content.anchoredPosition = new Vector2(content.anchoredPosition.x, content.anchoredPosition.y + 230f);
			btGroup.padding.bottom += 50;
			infoText.GetComponent<RectTransform>().anchoredPosition = new Vector2(infoText.GetComponent<RectTransform>().anchoredPosition.x, infoText.GetComponent<RectTransform>().anchoredPosition.y + 50f);
			resultText.GetComponent<RectTransform>().anchoredPosition = new Vector2(resultText.GetComponent<RectTransform>().anchoredPosition.x, resultText.GetComponent<RectTransform>().anchoredPosition.y + 100f);
		}

		for(int i = 0; i < bts.Count; i++) {
			// Copies the loop variable so each listener captures its own index; the shared loop
			// variable would be bts.Count by the time a button is clicked.
			int index = i;
			bts[i].button.onClick.AddListener(
				delegate {
					// Reads eventCurrent and quality at click time, so the most recent
					// Build(event, quality) decides what is sent.
					GlobalGame.SelectCave(eventCurrent, quality, index);
				});
		}

		okBT.onClick.AddListener(
			delegate {
				// The panel is hidden before EndCave runs, and EndCave always receives true on
				// this path.
				Hide();
				GlobalGame.EndCave(result, true);
			});
	}

	/// <summary>
	/// Activates the panel root while keeping the event content under all hidden.
	/// </summary>
	public void Build() {
		gameObject.SetActive(true);
		all.SetActive(false);
	}

	public void Build(EventType _event, QualityType _quality) {
		eventCurrent = _event;
		quality = _quality;

		gameObject.SetActive(true);
		all.SetActive(true);
		// Buttons and info text stay hidden until the background fade below completes.
		btGroup.gameObject.SetActive(false);
		infoText.gameObject.SetActive(false);
		infoUI.gameObject.SetActive(false);
		resultText.gameObject.SetActive(false);

		switch (eventCurrent) {
		case EventType.Lamp: 
			// Lamp text gets the hex colour of the event quality; DeathFaith text gets the Death
			// product price and the Legendary colour.
			infoText.text = string.Format (GlobalCSV.Translate ("Event" + _event.ToString ()), GlobalMath.colorHx16(GlobalGame.colorWithQuality (quality)));
			break;
		case EventType.DeathFaith: 
			infoText.text = string.Format (GlobalCSV.Translate ("Event" + _event.ToString ()), GameConfig.payConfigDic[PayProductType.Death].price, GlobalMath.colorHx16(GlobalGame.colorWithQuality (QualityType.Legendary)));
			break;
		default:
			infoText.text = GlobalCSV.Translate ("Event" + _event.ToString ());
			break;
		}
		// Sizes the info box to the wrapped text height plus 20 units of padding.
		infoText.GetComponent<RectTransform> ().sizeDelta = new Vector2 (infoText.GetComponent<RectTransform> ().sizeDelta.x, infoText.preferredHeight + 20f);
		// OK stays disabled until a result arrives through Build(index, response).
		okBT.interactable = false;

		// contents[i] belongs to the event whose enum value is i + 1, so an event with value 3
		// shows contents[2].
		for(int i = 0; i < contents.Count; i++) {
			if(i + 1 == (int)_event) {
				contents[i].SetActive(true);
				contentCurrent = contents[i];
			} else {
				contents[i].SetActive(false);
			}
		}

		for(int i = 0; i < bts.Count; i++) {
			// CaveEventDic gives how many options the event has; buttons past that count are
			// hidden. Labels use the key "Event" + event name + option index.
			if(i < GameConfig.CaveEventDic[_event]) {
				bts[i].gameObject.SetActive(true);
				bts[i].text.text = GlobalCSV.Translate("Event" + _event.ToString () + i);


				if (eventCurrent == EventType.Death && i == 2) {
					// Death option 2 shows 5 to the power quality + 1, e.g. quality value 2 gives
					// 125.
					bts [i].text.text = string.Format (bts [i].text.text, (int)Mathf.Pow(5f, (int)quality + 1));
				}
				else if (eventCurrent == EventType.Genie &&  i == 0) {
					// Genie option 0 shows the quality's mine count scale as a percentage, e.g.
					// 0.5 gives 50.
					bts [i].text.text = string.Format (bts [i].text.text, GameConfig.countScaleOfMineByQuality[quality] * 100);
				}

			} else {
				bts[i].gameObject.SetActive(false);
			}
		}

		// Fades the background from clear to white over 0.35 s, then reveals the buttons and info
		// text.
		contentCurrent.GetComponent<Image>().color = Color.clear;
		contentCurrent.GetComponent<Image>().DOColor(Color.white, 0.35f).OnComplete(delegate {
			btGroup.gameObject.SetActive(true);
			infoText.gameObject.SetActive(true);
		});
	}

	/// <summary>
	/// Shows the response to option _index. A non-zero error code, or an empty response with no
	/// follow-up event, goes straight through the OK handler: hide and EndCave(result, true).
	/// </summary>
	public void Build(int _index, MagicCaveSelectResp _resp) {
		result = _resp;

		if(result.Br.Code != 0) {
			okBT.onClick.Invoke();
			return;
		}

		// A DataCase of 0 is the protobuf oneof "none" case: the response carries no reward.
		if((int)result.DataCase == 0 && result.NextEvent == 0) {
			okBT.onClick.Invoke();
			return;
		}

		btGroup.gameObject.SetActive(false);
		infoText.gameObject.SetActive(false);
		infoUI.gameObject.SetActive(false);
		okBT.interactable = true;

		string dataString = result.DataCase.ToString ();
		resultText.gameObject.SetActive(true);
		// Result key is "Event" + event name + option index + data case name; the cases below fill
		// its placeholder with the amount.
		resultText.text = GlobalCSV.Translate("Event" + eventCurrent.ToString() + _index + dataString);

		// Clears icons left from the previous result.
		foreach(GameObject g in iconList) {
			Destroy(g);
		}
		iconList.Clear();

		switch (result.DataCase) {
		case MagicCaveSelectResp.DataOneofCase.Gold: 
			iconParent.SetActive(false);
			ValuePower gold = new ValuePower(result.Gold.GoldValue, result.Gold.GoldPower);
			resultText.text = string.Format (resultText.text, gold.ValuePowerToString());
			break;
		case MagicCaveSelectResp.DataOneofCase.Diamond: 
			iconParent.SetActive(false);
			resultText.text = string.Format (resultText.text, result.Diamond);
			break;
		case MagicCaveSelectResp.DataOneofCase.Death: 
			// Death ends the cave with false when another event follows and with true otherwise;
			// the panel is hidden in both cases.
			if(result.NextEvent != 0) {
				GlobalGame.EndCave(result, false);
				Hide ();
			} else {
				GlobalGame.EndCave(result, true);
				Hide ();
			}
			break;
		case MagicCaveSelectResp.DataOneofCase.Miners: 
			iconParent.SetActive(true);
			// One icon per miner, passing miner.Id != 0 as the third argument. Holding an icon
			// shows its info popup, and releasing it hides the popup.
			foreach(MinerData miner in result.Miners.Miners_) {
				GameObject icon = GameObject.Instantiate(iconUI) as GameObject;

				MinerDataNew data = new MinerDataNew();
				data.Type = (MinerType)miner.Type;
				data.Quality = (QualityType)miner.Quality;
				data.Star = miner.Star;

				icon.GetComponent<IconUI>().BuildMinerData(data, true, miner.Id != 0);
				icon.transform.SetParent(iconParent.transform);
				icon.transform.localScale = new Vector3(iconScale, iconScale, iconScale);
				iconList.Add(icon);

				icon.GetComponent<HDButton>().onDown.AddListener(delegate {
					ItemDown(icon);
				});
				icon.GetComponent<HDButton>().onUp.AddListener(delegate {
					ItemUp();
				});
			}
			// Placeholder receives the number of miners.
			resultText.text = string.Format (resultText.text, result.Miners.Miners_.Count);
			break;
		case MagicCaveSelectResp.DataOneofCase.Chests: 
			iconParent.SetActive(true);
			foreach(ChestData chest in result.Chests.Chests_) {
				GameObject icon = GameObject.Instantiate(iconUI) as GameObject;

				ChestDataNew data = new ChestDataNew();
				data.Quality = (QualityType)chest.Quality;

				icon.GetComponent<IconUI>().BuildChestData(data, chest.Id != 0);
				icon.transform.SetParent(iconParent.transform);
				icon.transform.localScale = new Vector3(iconScale, iconScale, iconScale);
				iconList.Add(icon);

				icon.GetComponent<HDButton>().onDown.AddListener(delegate {
					ItemDown(icon);
				});
				icon.GetComponent<HDButton>().onUp.AddListener(delegate {
					ItemUp();
				});
			}
			resultText.text = string.Format (resultText.text, result.Chests.Chests_.Count);
			break;
		case MagicCaveSelectResp.DataOneofCase.Items: 
			iconParent.SetActive(true);
			foreach(Protocol.ItemInfo items in result.Items.Items_) {
				GameObject icon = GameObject.Instantiate(iconUI) as GameObject;
				icon.GetComponent<IconUI>().BuildItem((ItemType)items.ItemType, (QualityType)items.Quality, true);
				icon.transform.SetParent(iconParent.transform);
				icon.transform.localScale = new Vector3(iconScale, iconScale, iconScale);
				iconList.Add(icon);

				icon.GetComponent<HDButton>().onDown.AddListener(delegate {
					ItemDown(icon);
				});
				icon.GetComponent<HDButton>().onUp.AddListener(delegate {
					ItemUp();
				});
			}
			resultText.text = string.Format (resultText.text, result.Items.Items_.Count);
			break;
		case MagicCaveSelectResp.DataOneofCase.Core: 
			iconParent.SetActive(true);
			// Spawns one Legendary core icon per unit of CoreNumDelta.
			for(int i = 0; i < result.Core.CoreNumDelta; ++i) {
				GameObject icon = GameObject.Instantiate(iconUI) as GameObject;
				icon.GetComponent<IconUI>().BuildDaily (DailyType.Core, QualityType.Legendary, true);
				icon.transform.SetParent(iconParent.transform);
				icon.transform.localScale = new Vector3(iconScale, iconScale, iconScale);
				iconList.Add(icon);

				icon.GetComponent<HDButton>().onDown.AddListener(delegate {
					ItemDown(icon);
				});
				icon.GetComponent<HDButton>().onUp.AddListener(delegate {
					ItemUp();
				});
			}
			resultText.text = string.Format (resultText.text, result.Core.CoreNumDelta);
			break;
		// Unlike Core, this case leaves resultText unformatted.
		case MagicCaveSelectResp.DataOneofCase.CoreAndDeath: 
			iconParent.SetActive(true);
			for(int i = 0; i < result.CoreAndDeath.Core.CoreNumDelta; ++i) {
				GameObject icon = GameObject.Instantiate(iconUI) as GameObject;
				icon.GetComponent<IconUI>().BuildDaily (DailyType.Core, QualityType.Legendary, true);
				icon.transform.SetParent(iconParent.transform);
				icon.transform.localScale = new Vector3(iconScale, iconScale, iconScale);
				iconList.Add(icon);

				icon.GetComponent<HDButton>().onDown.AddListener(delegate {
					ItemDown(icon);
				});
				icon.GetComponent<HDButton>().onUp.AddListener(delegate {
					ItemUp();
				});
			}
			break;
		default:
			iconParent.SetActive(false);
			break;
		}
		// Fits the result box to its wrapped text height.
		resultText.GetComponent<RectTransform> ().sizeDelta = new Vector2 (resultText.GetComponent<RectTransform> ().sizeDelta.x, resultText.preferredHeight);

		// Only an empty response with a follow-up event reaches this point, because the other
		// empty case returned early. It rebuilds the panel for the next event and quality, which
		// hides the result text again.
		if(_resp.NextEvent != 0 && (int)result.DataCase == 0) {
			Build((EventType)_resp.NextEvent, (QualityType)_resp.NextEventQuality);
		}
	}

	/// <summary>
	/// Shows the info popup 60 units above the pressed icon, tinted by that icon's quality, using
	/// the icon's text at 300 width and size 30, then calls CheckRect on it.
	/// </summary>
	private void ItemDown(GameObject g) {
		infoUI.gameObject.SetActive(true);
		QualityType quality = g.GetComponent<IconUI>().qualityCurrent;
		infoUI.GetComponent<InfoUI>().strText.GetComponent<Text>().color = GlobalGame.colorWithQuality(quality);
		infoUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(
			GlobalStatic.positionBase(g.GetComponent<RectTransform>()).x,
			GlobalStatic.positionBase(g.GetComponent<RectTransform>()).y + 60f);
		infoUI.GetComponent<InfoUI>().Build(g.GetComponent<IconUI>().infoText, new Vector2(300f, 0f), 30);
		infoUI.GetComponent<InfoUI>().CheckRect();
	}

	private void ItemUp() {
		infoUI.gameObject.SetActive(false);
	}

	/// <summary>
	/// Only deactivates the panel; result icons stay until the next result clears them.
	/// </summary>
	public void Hide() {
		this.gameObject.SetActive(false);
	}
}
