/*
 * Shows one chest from GlobalData.chestsList with its possible items, open and sell costs, and
 * arrows to move to other chests. Build(data, canNext) stores the chest and fills the static
 * parts. While the game is playing, Update re-evaluates each frame whether opening is affordable.
 * Opening costs 5^quality diamonds unless the player's CoreKey quality is at least the chest's
 * quality, which makes it free. Selling shows 5^(quality−1) as its reward and can reopen the chest
 * event afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static GlobalConfig;
using System;

public class ChestInfoUI : MonoBehaviour {

	public GameObject ChestText;
	public GameObject closeBT;
	public GameObject maskBT;
	public GameObject chestNameText;
	public GameObject canGetText;
	public GameObject chestIconUI;
	public GameObject openBT;
	public GameObject openCostText;
	public GameObject openNameText;
	public GameObject openDiamondImage;
	public FreeBT freeBT;
	public GameObject sellBT;
	public GameObject sellCountText;
	public GameObject sellNameText;
	public List<GameObject> getList = new List<GameObject>();
	public GameObject getListParent;
	public GameObject infoUI;
	public GameObject batchBT;
	public GameObject leftBT;
	public GameObject rightBT;

	private ChestDataNew data;
	/// <summary>
	/// Set from Build's canNext; it controls whether the arrows are shown and whether selling
	/// reopens the chest event.
	/// </summary>
	private bool checkNext = false;
	private bool isFree = false;

	void Start () {
		batchBT.GetComponent<Button>().onClick.AddListener(delegate {
			GlobalController.batchUI.Build (data);
		});
		leftBT.GetComponent<Button>().onClick.AddListener(delegate {
			// Takes the chest at the front of the list, moves it to the end and shows it. For
			// example, [A,B,C] becomes [B,C,A] and A is shown.
			if(GlobalData.chestsList.Contains(data)) {
				ChestDataNew chest = GlobalData.chestsList[0];
				GlobalData.chestsList.Remove(chest);
				GlobalData.chestsList.Add(chest);
				Build(chest, checkNext);
				GlobalController.eventsUI.chestEvent.GetComponent<EventUI>().Refresh(false);
			}
		});
		rightBT.GetComponent<Button>().onClick.AddListener(delegate {
			// Moves the current chest to the front and shows the last one. For example, current B
			// in [A,B,C] gives [B,A,C] and C is shown.
			if(GlobalData.chestsList.Contains(data)) {
				GlobalData.chestsList.Remove(data);
				GlobalData.chestsList.Insert(0, data);
				Build(GlobalData.chestsList[GlobalData.chestsList.Count - 1], checkNext);
				GlobalController.eventsUI.chestEvent.GetComponent<EventUI>().Refresh(false);
			}
		});
		maskBT.GetComponent<Button>().onClick.AddListener(delegate {
			gameObject.SetActive(false);
		});
		closeBT.GetComponent<Button>().onClick.AddListener(delegate {
			gameObject.SetActive(false);
		});
		openBT.GetComponent<Button>().onClick.AddListener(delegate {
			// A chest with quality value 3 costs 5^3 = 125 diamonds; a free chest costs 0.
			int diamondNeed = isFree ? 0 : (int)Mathf.Pow(5, (int)this.data.Quality);

			GlobalGame.openChest (this.data, diamondNeed, true);
			closeBT.GetComponent<Button>().onClick.Invoke();
		});
		sellBT.GetComponent<Button>().onClick.AddListener(delegate {
			GlobalGame.sellChest(data, GlobalStatic.positionBase(sellBT.GetComponent<RectTransform>()));
			closeBT.GetComponent<Button>().onClick.Invoke();
			// Runs after the popup closes, so the chest event button can open the next chest.
			CheckNextChest ();
		});

		for(int i = 0; i < getList.Count; i++) {
			int index = i;
			getList[index].GetComponent<HDButton>().onDown.AddListener(delegate {
				ItemDown(index);
			});
			getList[index].GetComponent<HDButton>().onUp.AddListener(delegate {
				ItemUp();
			});
		}

		ChestText.GetComponent<Text>().text = GlobalCSV.Translate("Chest");
		sellNameText.GetComponent<Text>().text = GlobalCSV.Translate("Sell");
		openNameText.GetComponent<Text>().text = GlobalCSV.Translate("Open");
		canGetText.GetComponent<Text>().text = GlobalCSV.Translate("Getable");
	}

	void Update() {
		if (!GlobalGame.isPlaying) {
			return;
		}

		// Only refreshes while a chest is loaded and the popup is visible in the hierarchy.
		if(data != null && gameObject.activeInHierarchy) {
			UpdateUI();
		}
	}

	private void UpdateUI() {
		// Open is enabled when the player has enough diamonds or the chest is free; the colours
		// below mirror that state.
		openBT.GetComponent<Button> ().interactable = GlobalData.user.Diamond >= (int)Mathf.Pow (5, (int)data.Quality) || (isFree);
		openBT.GetComponent<Image> ().color = !openBT.GetComponent<Button>().interactable ? GameConfig.disableBTColor : Color.white;

		if (openDiamondImage.activeSelf) {
			openDiamondImage.GetComponent<Image>().color = !openBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
			openCostText.GetComponent<Text> ().color = !openBT.GetComponent<Button> ().interactable ? GameConfig.disableColor : Color.white;
		}

		openNameText.GetComponent<Text>().color = !openBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
		// Batch is offered when the number of stored chests of this quality reaches batchCountMin.
		batchBT.SetActive(GlobalData.chestsDic[data.Quality].Count >= GameConfig.batchCountMin);
	}

	public void CheckNextChest() {
		if(checkNext) {
			GlobalController.eventsUI.chestEvent.GetComponent<Button>().onClick.Invoke();
		}
	}

	public void Build(ChestDataNew _data, bool canNext = false) {
		gameObject.SetActive(true);
		data = _data;
		checkNext = canNext;
		// The arrows need at least two chests and canNext.
		leftBT.SetActive (GlobalData.chestsList.Count <= 1 ? false : canNext);
		rightBT.SetActive (GlobalData.chestsList.Count <= 1 ? false : canNext);
		// Opening is free when the CoreKey core's quality is at least the chest's quality.
		isFree = (int)GlobalData.coreDic[GlobalConfig.CoreType.CoreKey].Quality >= (int)data.Quality;

		infoUI.SetActive(false);

		// The chest id travels with the free-button request as JSON.
		JSONObject j = new JSONObject();
		j.AddField("chest_id", _data.Id);
		freeBT.Build(GameConfig.payConfigDic[PayProductType.Chest], (isFree) ? FreeBT.FreeStatusType.Hide : FreeBT.FreeStatusType.Normal, delegate {
			freeBT.Do(delegate(bool success) {
				
			}, j);
		});

		Color color = GlobalGame.colorWithQuality (data.Quality);
		chestIconUI.GetComponent<IconUI>().BuildDaily(DailyType.Chest, data.Quality, true);
		// The layer shown is relative to its difficulty band of size difficultyLayerOffset, giving
		// values 1 to offset. For example, with offset 10, layer 23 shows 3 and layer 20 shows 10.
		chestNameText.GetComponent<Text>().text = GlobalCSV.Translate(data.Quality.ToString())
			+ GlobalCSV.Translate("Chest") + "-" + GlobalGame.difficulityNameWithLayerAll(data.Layer) + "-"
			+ string.Format(GlobalCSV.Translate("Layer"), (data.Layer - (data.Layer -1) / GameConfig.difficultyLayerOffset * GameConfig.difficultyLayerOffset).ToString());
		chestNameText.GetComponent<Text> ().color = color;

		for(int i = 0; i < getList.Count; i++) {
			GameObject g = getList[i];
			// A slot is shown only when the chest lists an item at that index.
			g.SetActive(data.ItemList.Count > i);
			if(!g.activeSelf) {
				continue;
			}
			ItemType type = data.ItemList[i];
			// The item counts as owned when the player holds at least one of that type at the
			// chest's quality.
			bool isOwn = GlobalData.itemsDic[type][data.Quality].Count > 0;
			g.GetComponent<IconUI>().BuildItem(type, data.Quality, isOwn);
		}

		openDiamondImage.SetActive (!isFree);
		if (openDiamondImage.activeSelf) {
			openCostText.GetComponent<Text> ().text = Mathf.Pow (5, (int)data.Quality).ToString ();
		}

		// The label is centred when free, and raised 15 units to make room for the cost when it is
		// not.
		openNameText.GetComponent<RectTransform>().anchoredPosition = isFree ? Vector2.zero : new Vector2(0f, 15f);

		// The sell reward is 5^(quality−1), e.g. quality value 3 shows +25.
		sellCountText.GetComponent<Text>().text = "+" + Mathf.Pow(5, (int)data.Quality - 1).ToString();

		UpdateUI();
	}


	/// <summary>
	/// The popup is tinted by the chest's quality rather than by the item's own.
	/// </summary>
	private void ItemDown(int index) {
		infoUI.SetActive(true);
		infoUI.GetComponent<InfoUI>().strText.GetComponent<Text>().color = GlobalGame.colorWithQuality(data.Quality);
		infoUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(
			GlobalStatic.positionBase(getList[index].GetComponent<RectTransform>()).x,
			GlobalStatic.positionBase(getList[index].GetComponent<RectTransform>()).y + 60f);
		infoUI.GetComponent<InfoUI>().Build(getList[index].GetComponent<IconUI>().infoText, new Vector2(300f, 0f), 30);
	}

	private void ItemUp() {
		infoUI.SetActive(false);
	}
}
