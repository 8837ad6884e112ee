/*
 * Table cell for one collection item. It shows the item's name, bonus value, buff label, icon and
 * count in its quality colour, or a locked state if the item is not owned. Build fills every field
 * from an ItemDataNew. While the game is playing, Update calls UpdateUI every frame, so the lock
 * overlay keeps up with the player's layer progress.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;

public class ItemUI : HDTableViewCell
{
	public GameObject nameText;
	public GameObject infoText;
	public GameObject valueText;
	public GameObject countText;
	public GameObject itemIconUI;
	public GameObject lockImage;
	public GameObject lockText;

	ItemDataNew data;
	
	// Update is called once per frame
	void Update ()
	{
		if (!GlobalGame.isPlaying)
		{ 
			return;
		}
		if (data != null &&
		    gameObject.activeInHierarchy)
		{
			UpdateUI();
		}
	}

	void UpdateUI()
	{
		// A count of zero means the item is not owned, and only those cells change here.
		bool unLock = data.Count != 0;
		if (!unLock)
		{
			GameConfig.ItemConfig itemConfig = GameConfig.itemConfigDic[data.Type];
            // The lock label and the darker overlay (alpha about 0.63 instead of 0.31) appear when
            // the item's layer is above the player's LayerAll, or when its layer is 0.
            bool lockLayer = itemConfig.layer > GlobalData.user.LayerAll() || itemConfig.layer == 0;
            lockText.SetActive(lockLayer);
			lockImage.GetComponent<Image>().color = lockLayer ? new Color(0, 0, 0, 0.627451f) : new Color(0,0,0, 0.3137255f);
		}
	}

	public void Build(ItemDataNew _data)
	{
		data = _data;
		bool unLock = data.Count != 0;
		// Items not yet owned are coloured and valued as Common.
		GlobalConfig.QualityType quality = unLock ? data.Quality : GlobalConfig.QualityType.Common;
		ItemDataNew sampleData = data;
		GameConfig.ItemConfig itemConfig = GameConfig.itemConfigDic[sampleData.Type];
		Color color = GlobalGame.colorWithQuality(quality);
		nameText.GetComponent<Text>().text = GlobalCSV.Translate(data.Type.ToString());
		nameText.GetComponent<Text>().color = color;
		infoText.GetComponent<Text>().color = color;
		valueText.GetComponent<Text>().text =
			"+" + itemConfig.valueDic[quality] + "%";
		valueText.GetComponent<Text>().color = color;
		countText.GetComponent<Text>().text = GlobalCSV.Translate(itemConfig.buff.ToString());
		countText.GetComponent<Text>().color = color;
		itemIconUI.GetComponent<IconUI>().BuildItem(data.Type, quality, true);
		lockImage.SetActive(!unLock);
		infoText.SetActive(unLock);
		if (!unLock)
		{
			UpdateUI();
			// Layer 0 shows "Unknown". Any other layer shows a difficulty name plus the layer's
			// position within that difficulty. Integer division keeps that position between 1 and
			// the offset. For example, with an offset of 10, layer 23 gives 23 - 22/10*10 = 3, and
			// layer 20 gives 20 - 19/10*10 = 10.
			lockText.GetComponent<Text>().text = itemConfig.layer == 0
				? GlobalCSV.Translate("Unknown")
				: String.Format(GlobalCSV.Translate("MinerUnlock"),
					GlobalGame.difficulityNameWithLayerAll(itemConfig.layer) +
					(itemConfig.layer - (itemConfig.layer - 1) / GameConfig.difficultyLayerOffset * GameConfig.difficultyLayerOffset));
			// For items not yet owned, the Rare, Epic and Legendary values are appended after the
			// Common value, each in its own quality colour, so the whole range is visible.
			valueText.GetComponent<Text>().text +=
				"<color=" + GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Rare)) + ">" +
				itemConfig.valueDic[GlobalConfig.QualityType.Rare] + "%</color>";
			valueText.GetComponent<Text>().text +=
				"<color=" + GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Epic)) + ">" +
				itemConfig.valueDic[GlobalConfig.QualityType.Epic] + "%</color>";
			valueText.GetComponent<Text>().text +=
				"<color=" + GlobalMath.colorHx16(GlobalGame.colorWithQuality(GlobalConfig.QualityType.Legendary)) +
				">" + itemConfig.valueDic[GlobalConfig.QualityType.Legendary] + "%</color>";
		}
		else
		{
			// Count is non-zero here, so only a negative count leaves the text empty.
			infoText.GetComponent<Text>().text = data.Count > 0 ? "×" + data.Count : string.Empty;
		}
	}
}
