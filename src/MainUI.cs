/*
 * Main game screen: floor selector, three skill buttons, buff icons, a battle button assembled
 * from collected pieces, an auto-battle toggle and guide arrows. Start wires the button listeners,
 * creates the skill buttons and buff icons, then syncs the piece and auto-battle state. While
 * playing, Update calls UpdateBattleEffect and shows or removes guide arrows according to the
 * user's Progress. The public methods refresh the floor art, buffs, skill cooldowns and the
 * auto-battle button on request.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class MainUI : MonoBehaviour
{
	public GameObject minersBT;
	public GameObject floorUI;
	public GameObject downArea;
	public GameObject skillBT;
	public GameObject battleBT;
	public GameObject battleEffect;
	public List<GameObject> battleBTs;
	public GameObject battleBTText;
	public GameObject battleHP;
	public RectTransform battleHPMask;
	public GameObject battleHPCurrent;
	public GameObject battleHPName;
	public GameObject buffIconUI;
	public GameObject buffsParent;
	public GameObject autoBattleBT;
	public GameObject autoBattleText;
	public GameObject autoBattleIcon;

	/// <summary>
	/// UpdatePiecesActive sets this to true once ChestOpened reaches pieceDiamondCount. Until then
	/// the battle button ignores clicks.
	/// </summary>
	bool canBattle;

	Dictionary<GlobalConfig.SkillType, GameObject> skillsDic = new Dictionary<GlobalConfig.SkillType, GameObject>();
	/// <summary>
	/// Maps each buff to its icon so RemoveBuffIconUI can destroy it. Adding the same buff twice
	/// throws, because Dictionary.Add rejects duplicate keys.
	/// </summary>
	Dictionary<BuffData, GameObject> buffsDic = new Dictionary<BuffData, GameObject>();

	Sequence battleEffectSeq;
	Tweener battleEffectTweener;

	// Use this for initialization
	void Start()
	{
		floorUI.GetComponent<FloorUI>().Build(GlobalConfig.DifficultyType.All, 
			(diff, islock) =>
		{
			GlobalController.difficultyUI.Show();
		});

        closeAreaBT.GetComponent<Button>().onClick.AddListener(
			() =>
			{
				GlobalController.bagsUI.ShowMinersUI(false);
			});

        autoBattleBT.GetComponent<Button>().onClick.AddListener(
	        () =>
	        {
		        GlobalGame.autoBattle = !GlobalGame.autoBattle;
		        UpdateAutoBattle();
	        });
        autoBattleText.GetComponent<Text>().text = GlobalCSV.Translate("AutoBattle");
		minersBT.GetComponent<Button>().onClick.AddListener(
			() =>
			{
				GlobalController.bagsUI.ShowMinersUI(true);
			});
		// The click is ignored without enough pieces and shows a tip when BattleAbleNow is false.
		// When GotoBoss succeeds, it hides the auto-battle button and this button and re-syncs the
		// pieces.
		battleBT.GetComponent<Button>().onClick.AddListener(
			() =>
			{
				if (!canBattle)
				{
					return;
				}
				if (!GlobalGame.BattleAbleNow())
				{
					GlobalTips.addTipLite(GlobalCSV.Translate("BattleTipLite"));
					return;
				}
				if (GlobalGame.GotoBoss(false))
				{
					UpdateAutoBattle(false);
					battleBT.SetActive(false);
					UpdatePiecesActive();
				}
			});
		battleBTText.GetComponent<Text>().text = GlobalCSV.Translate("Battle");

		// Creates buttons for SkillType values 0, 1 and 2. After reparenting, z is reset to 0 and
		// scale to one. SetAsFirstSibling puts each new button ahead of the earlier ones, so they
		// end up ordered 2, 1, 0.
		for (int i = 0; i < 3; i++)
		{
			GameObject skill = Instantiate(skillBT);
			skill.GetComponent<SkillUI>().Build((GlobalConfig.SkillType)i);
			skill.transform.SetParent(downArea.transform);
			skill.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(
				skill.GetComponent<RectTransform>().anchoredPosition3D.x, skill.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
			skill.transform.localScale = Vector3.one;
			skill.transform.SetAsFirstSibling();
			skillsDic.Add((GlobalConfig.SkillType)i, skill);
		}
		
		AddBuffs();
		UpdatePiecesActive();
		UpdateAutoBattle();
	}

	public void AddBuffs()
	{
		for (int i = 0; i < GlobalData.buffsList.Count; i++)
		{
			AddBuffIconUI(GlobalData.buffsList[i]);
		}
	}

	public void AddBuffIconUI(BuffData buff)
	{
		GameObject icon = Instantiate(buffIconUI);
		icon.GetComponent<BuffIconUI>().Build(buff);
		icon.transform.SetParent(buffsParent.transform);
		icon.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(
			icon.GetComponent<RectTransform>().anchoredPosition3D.x, icon.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
		icon.transform.localScale = Vector3.one;
		buffsDic.Add(buff, icon);
	}

	public void RemoveBuffs()
	{
		// The keys are copied first because RemoveBuffIconUI removes entries, and changing
		// buffsDic while iterating it would throw.
		List<BuffData> list = new List<BuffData>(buffsDic.Keys);
		foreach (var key in list)
		{
			RemoveBuffIconUI(key);
		}
	}

	public void RemoveBuffIconUI(BuffData buff)
	{
		if (buffsDic.ContainsKey(buff))
		{
			Destroy(buffsDic[buff]);
			buffsDic.Remove(buff);
		}
	}

	public void UpdateBuffIconUI()
	{
		foreach (var buff in buffsDic.Values)
		{
			buff.GetComponent<BuffIconUI>().UpdateUI();
		}
	}

	/// <summary>
	/// Hides the info popups of every skill except the given one.
	/// </summary>
	public void hideSkillsInfo(GlobalConfig.SkillType skillType)
	{
		foreach (var type in skillsDic.Keys)
		{
			if (type == skillType)
			{
				continue;
			}
			skillsDic[type].GetComponent<SkillUI>().infoUI.GetComponent<InfoUI>().hide();
		}
	}

	public void UpdateAutoBattle(bool forceActive = true)
	{
		// The button is hidden when the user has no Gift and either cnCheck is off or Progress is
		// below 19. Otherwise forceActive decides. For example, with no Gift, cnCheck on and
		// Progress 20, the button shows only if forceActive is true.
		autoBattleBT.SetActive((!GlobalData.user.Gift && (!GameConfig.cnCheck || GlobalData.user.Progress < 19)) ? false : forceActive);
		autoBattleIcon.SetActive(GlobalGame.autoBattle);
	}

	public void UpdateFloorText()
	{
		floorUI.GetComponent<FloorUI>().UpdateUI();
		GlobalController.difficultyUI.UpdateUI();

		GlobalConfig.StyleType styleType = GlobalGame.styleWithLayer(0);
		Image mainSprite = battleBT.GetComponent<Image>();
		// Sprites come from prefabs named by the style number. For style 2, the first piece loads
		// "Prefabs/piece_2_1", because the piece suffix is 1-based.
		Sprite sprite = (GlobalResources.resourceForKey("Prefabs/pieceBt_" + (int) styleType) as GameObject)
			.GetComponent<SpriteRenderer>().sprite;
		battleEffect.GetComponent<Image>().sprite = sprite;
		mainSprite.sprite = sprite;
		for (int i = 0; i < battleBTs.Count; i++)
		{
			battleBTs[i].GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/piece_" + (int)styleType + "_" + (i + 1)) as GameObject).GetComponent<SpriteRenderer>().sprite;
		}
		
		// When isStyleBoss is true, the name key is "Boss" plus the style name. Otherwise it is
		// EvilDiamond.
		battleHPName.GetComponent<Text>().text = GlobalGame.isStyleBoss() ? GlobalCSV.Translate("Boss" + styleType.ToString()) : GlobalCSV.Translate("EvilDiamond");
		battleHPCurrent.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/ui_main_hp" + (int) styleType) as GameObject).GetComponent<SpriteRenderer>().sprite;
	}

	public void UpdateSkillCD(bool _force = false)
	{
		foreach (var skill in skillsDic.Values)
		{
			skill.GetComponent<SkillUI>().UpdateCD(_force);
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (!GlobalGame.isPlaying)
		{
			return;
		}
		UpdateBattleEffect();

		// Each guide arrow appears at its Progress step (14 for battle, 3 for upgrade, 5 for
		// skill). Once Progress passes that step the arrow is destroyed and set to null, which
		// stops further checks.
		if (guideArrowBattle != null)
		{
			if (GlobalData.user.Progress == 14)
			{
				guideArrowBattle.SetActive(true);				
			}
			else if (GlobalData.user.Progress > 14)
			{
				guideArrowBattle.GetComponent<ArrowUI>().Destroy();
				guideArrowBattle = null;
			}
		}

		if (guideArrowUpgrade != null)
		{
			if (GlobalData.user.Progress == 3)
			{
				guideArrowUpgrade.SetActive(true);
			}
			else if (GlobalData.user.Progress > 3)
			{
				guideArrowUpgrade.GetComponent<ArrowUI>().Destroy();
				guideArrowUpgrade = null;
			}
		}

		if (guideArrowSkill != null)
		{
			if (GlobalData.user.Progress == 5)
			{
				guideArrowSkill.SetActive(true);
				Vector3 posSkill = GlobalStatic.positionBase(
					skillsDic[GlobalConfig.SkillType.Dig].GetComponent<RectTransform>());
				// Places the skill arrow at the top edge of the Dig button: its base position plus
				// half its height.
				guideArrowSkill.GetComponent<RectTransform>().anchoredPosition =
					new Vector2(posSkill.x,
						posSkill.y +
						skillsDic[GlobalConfig.SkillType.Dig].GetComponent<RectTransform>().sizeDelta.y / 2);
			}
			else if (GlobalData.user.Progress > 5)
			{
				guideArrowSkill.GetComponent<ArrowUI>().Destroy();
				guideArrowSkill = null;
			}
		}
    }

    public GameObject guideArrowUpgrade;
    public GameObject guideArrowBattle;
    public GameObject guideArrowSkill;
    public GameObject closeAreaBT;

    public void UpdatePiecesActive()
    {
	    // battleBTs[i] shows when ChestOpened > i, so two opened chests show the first two pieces.
	    // Once canBattle is true, the pieces become transparent and the main button and its text
	    // become fully visible. Before that, the main button is at 30% alpha and the text is
	    // hidden.
	    canBattle = GlobalData.user.ChestOpened >= GameConfig.pieceDiamondCount;
	    for (int i = 0; i < battleBTs.Count; i++)
	    {
		    battleBTs[i].SetActive(GlobalData.user.ChestOpened > i);
		    battleBTs[i].GetComponent<Image>().color = !canBattle ? Color.white : new Color(1, 1, 1, 0);
	    }
	    
	    battleBT.GetComponent<Image>().color = !canBattle ? new Color(1, 1, 1, 0.3f) : Color.white;
	    battleBTText.GetComponent<Text>().color = !canBattle ? new Color(1, 1, 1, 0f) : Color.white;
    }
}
