/*
 * Fills an icon tile for an item, core, daily reward, chest or miner. Each Build method colors the
 * head image and its mask by quality and dims that color to half when the thing is not owned. It
 * then takes the icon sprite from a prefab's SpriteRenderer loaded through GlobalResources and
 * fills infoText with translated lines; qualityCurrent keeps the last quality shown.
 */
using UnityEngine;
using UnityEngine.UI;
 
 	public class IconUI : MonoBehaviour
	{
		public UnityEngine.GameObject headImage;
		public UnityEngine.GameObject headImageMask;
		public UnityEngine.GameObject iconImage;
		public UnityEngine.GameObject starText;

		public string infoText;

		public GlobalConfig.QualityType qualityCurrent;

		/// <summary>
		/// Multiplier for unowned tiles; rebuilding a Color from three channels also sets its alpha
		/// to 1.
		/// </summary>
		static float notHasFloat = 0.5f;

		public void BuildItem(GlobalConfig.ItemType type,GlobalConfig.QualityType quality,bool isHas)
		{
			qualityCurrent = quality;

			Color c = GlobalGame.colorWithQuality(quality);
			if(!isHas)
				c = new Color(c.r * notHasFloat,c.g * notHasFloat,c.b * notHasFloat);
			
			headImage.GetComponent<Image>().color = c;
			headImageMask.GetComponent<Image>().color = c;

			// ItemType.All loads the key with no number suffix; every other type appends its
			// integer value.
			iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey(type != GlobalConfig.ItemType.All ? "Prefabs/item_" + (int)type : "Prefabs/item_") as GameObject).GetComponent<SpriteRenderer>().sprite;
			iconImage.GetComponent<Image>().color = isHas ? Color.white : new Color(notHasFloat, notHasFloat, notHasFloat);

			starText.SetActive(false);

			var itemData = GameConfig.itemConfigDic[type];
			// Three lines: the translated item type, the quality's value as a percentage such as
			// +10%, and the translated buff name.
			infoText = GlobalCSV.Translate(itemData.type.ToString()) + "\n" +
				"+" + itemData.valueDic[quality].ToString() + "%\n" +
				GlobalCSV.Translate(itemData.buff.ToString());
		}

		public void BuildCore(CoreDataNew _core)
		{
			qualityCurrent = _core.Quality;

			// Quality None falls back to the Common color and is always dimmed, and the icon tint
			// below is dimmed as well.
			Color c = _core.Quality != GlobalConfig.QualityType.None ? GlobalGame.colorWithQuality(_core.Quality) : GlobalGame.colorWithQuality(GlobalConfig.QualityType.Common);
			if(_core.Quality == GlobalConfig.QualityType.None)
				c = new Color(c.r * notHasFloat,c.g * notHasFloat,c.b * notHasFloat);

			headImage.GetComponent<Image>().color = c;
			headImageMask.GetComponent<Image>().color = c;

			iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/core_" + _core.CoreType) as GameObject).GetComponent<SpriteRenderer>().sprite;
			iconImage.GetComponent<Image>().color = _core.Quality != GlobalConfig.QualityType.None ? Color.white : new Color(notHasFloat,notHasFloat,notHasFloat);


			starText.SetActive(false);
			infoText = GlobalCSV.Translate(((GlobalConfig.CoreType)_core.CoreType).ToString()) + "\n" + 
				"\n" + 
					GlobalGame.coreDataToString(_core,false); 
		}

		public void BuildDaily(GlobalConfig.DailyType type,GlobalConfig.QualityType quality, bool isHas)
		{
			qualityCurrent = quality;

			Color c = quality != GlobalConfig.QualityType.None ? GlobalGame.colorWithQuality(quality) : GlobalGame.colorWithQuality(GlobalConfig.QualityType.Common);
			if(isHas == false)
				c = new Color(c.r * notHasFloat,c.g * notHasFloat,c.b * notHasFloat);
			
			headImage.GetComponent<Image>().color = c;
			headImageMask.GetComponent<Image>().color = c;

			// Text and sprite depend on the reward type; an unlisted type leaves the text empty
			// and the sprite unchanged.
			infoText = string.Empty;
			switch (type) {
				case GlobalConfig.DailyType.Chest:
					infoText += GlobalCSV.Translate("Chest");
					iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/ui_chest_" + (int)quality) as GameObject).GetComponent<SpriteRenderer>().sprite;
					break;
				case GlobalConfig.DailyType.Diamond:
					// The amount is the quality's mine scale times 100, so a scale of 1.5 shows
					// 150 before the translated word.
					infoText += (GameConfig.countScaleOfMineByQuality[quality] * 100).ToString() + GlobalCSV.Translate("Diamond");
					iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/diamond") as GameObject).GetComponent<SpriteRenderer>().sprite;
					break;
				case GlobalConfig.DailyType.Death:
					infoText += GlobalCSV.Translate("Death"); 
					iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/head_" + 4) as GameObject).GetComponent<SpriteRenderer>().sprite;
					break;
				case GlobalConfig.DailyType.Core:
					infoText += GlobalCSV.Translate("Core"); 
					iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/core") as GameObject).GetComponent<SpriteRenderer>().sprite;
					break;
			}
			iconImage.GetComponent<Image>().color = isHas ? Color.white : new Color(notHasFloat,notHasFloat,notHasFloat);

			starText.SetActive(false);
		}
		public void BuildChestData(ChestDataNew _chest, bool _isHas)
		{
			qualityCurrent = _chest.Quality;

			Color c = qualityCurrent != GlobalConfig.QualityType.None ? GlobalGame.colorWithQuality(qualityCurrent) : GlobalGame.colorWithQuality(GlobalConfig.QualityType.Common);
			if(_isHas == false)
				c = new Color(c.r * notHasFloat,c.g * notHasFloat,c.b * notHasFloat);
			
			headImage.GetComponent<Image>().color = c;
			headImageMask.GetComponent<Image>().color = c;

			infoText = GlobalCSV.Translate("Chest");
			// An unowned chest gets a second translated line.
			if(!_isHas)
			{
				infoText += "\n" + GlobalCSV.Translate("SellAuto");
			}

			iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/ui_chest_" + (int)qualityCurrent) as GameObject).GetComponent<SpriteRenderer>().sprite;
			iconImage.GetComponent<Image>().color = _isHas ? Color.white : new Color(notHasFloat,notHasFloat,notHasFloat);

			starText.SetActive(false);
		}
		public void BuildMinerData(MinerDataNew _miner,bool _ableBT = false, bool _isHas = true)
		{
			qualityCurrent = _miner.Quality;

			Color c = GlobalGame.colorWithQuality(_miner.Quality);
			if(_isHas == false)
				c = new Color(c.r * notHasFloat,c.g * notHasFloat,c.b * notHasFloat);
			
			headImage.GetComponent<Image>().color = c;
			headImageMask.GetComponent<Image>().color = c;

			// A miner type of 0 uses the user's Weapon value as the sprite number instead.
			int curType = ((int)_miner.Type != 0 ? (int)_miner.Type : GlobalData.user.Weapon);
			iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/head_" + curType) as GameObject).GetComponent<SpriteRenderer>().sprite;
			iconImage.GetComponent<Image>().color = _isHas ? Color.white : new Color(notHasFloat,notHasFloat,notHasFloat);

			// Stars show for every type except Me and are tinted with the tile's color.
			starText.SetActive(_miner.Type != GlobalConfig.MinerType.Me);
			if(starText.activeSelf)
			{
				starText.GetComponent<Text>().text = GlobalGame.starStringWithMiner(_miner);
				starText.GetComponent<Text>().color = c;
			}

			// Tiles are not clickable unless _ableBT is true.
			GetComponent<HDButton>().enabled = _ableBT;

			infoText = GlobalCSV.Translate(((GlobalConfig.MinerType)_miner.Type).ToString()); 
			if(!_isHas)
			{
				infoText += "\n" + GlobalCSV.Translate("FireAuto");
			}
		}
	}
