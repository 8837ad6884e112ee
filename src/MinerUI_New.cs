/*
 * Shows miners on two panels. MinerHireUI displays the result of a hire as up to a few Spine
 * skeletons, and MinerInfoUI is the detail panel for one miner, with hire, reroll, star or quality
 * upgrade, sell, batch and left/right browsing. MinerInfoUI.Build must run before anything else
 * because Update and every button handler read the miner it stores. Prices follow powers of 5 on
 * the quality index. A reroll starts a short tween whose progress is fed each frame through Update
 * and UpdateUI into SetSpecialText as the text alpha.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using JetBrains.Annotations;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Result popup for hired miners; the whole panel acts as a button that hides it again.
/// </summary>
public class MinerHireUI : MonoBehaviour {
    public GameObject contentObj;
    public GameObject hiredText;
    public GameObject nameText;
    public List<SkeletonGraphic> minerUIList = new List<SkeletonGraphic>();
    /// <summary>
    /// Scale multipliers indexed by slot position, so every slot that gets shown needs an entry
    /// here; slot i uses the base scale times entry i.
    /// </summary>
    List<float> minerScaleList = new List<float>{1f, 0.8f, 0.6f};

    /// <summary>
    /// One-shot callback from the last Build; cleared after it fires so a later plain Build() click
    /// does not run it again.
    /// </summary>
    Action returnBack;
    void Start() {
        GetComponent<Button>().onClick.AddListener(() => {
            gameObject.SetActive(false);
            if (returnBack != null) {
                returnBack();
                returnBack = null;
            }
        });

        // 文本初始化
        hiredText.GetComponent<Text>().text = GlobalCSV.Translate("Got");
    }
    /// <summary>
    /// Shows the panel with its content hidden; does nothing if it is already visible and leaves
    /// returnBack untouched.
    /// </summary>
    public void Build() {
        if (gameObject.activeSelf) {return;}
        gameObject.SetActive(true);
        contentObj.SetActive(false);
    }
    /// <summary>
    /// Single-miner form; wraps the miner in a list so both forms share one code path.
    /// </summary>
    public void Build(MinerDataNew _data, Action _returnBack = null) {
        List<MinerDataNew> _list = new List<MinerDataNew>();
        _list.Add(_data);
        Build(_list, _returnBack);
    }
    /// <summary>
    /// A null or empty list returns before the panel is shown. Only the first miner's quality, type
    /// and scale are used, so every visible slot shows that same miner and the list length only
    /// decides how many slots appear.
    /// </summary>
    public void Build(List<MinerDataNew> _list, Action _returnBack = null) {
        if (_list == null) {return;}
        if (_list.Count == 0) {return;}
        returnBack = _returnBack;
        gameObject.SetActive(true);
        contentObj.SetActive(true);

        MinerDataNew _data = _list[0];
        Color _minerColor = GlobalGame.colorWithQuality(_data.Quality);
        nameText.GetComponent<Text>().color = _minerColor;
        float _minerScale = GlobalGame.minerScaleWithMinerData(_data);
        for (int i = 0; i < minerUIList.Count; i++) {
            SkeletonGraphic _minerUI = minerUIList[i];
            // Slots past the list length are hidden; e.g. two miners with three slots hides slot
            // 2.
            if (_list.Count <= i) {_minerUI.gameObject.SetActive(false); continue;}
            _minerUI.gameObject.SetActive(true);
            // E.g. a base scale of 1.5 gives 1.5, 1.2 and 0.9 for slots 0 to 2.
            float _scale = _minerScale * minerScaleList[i];
            _minerUI.transform.localScale = new Vector3(_scale, _scale, _scale);
            // Takes the skeleton data from the prefab named by the type's integer value;
            // Initialize(true) rebuilds the skeleton with it, which must happen before its slots
            // can be looked up and tinted.
            _minerUI.skeletonDataAsset = (GlobalResources.resourceForKey("Prefabs/miner_" + (int) _data.Type) as GameObject).GetComponent<SkeletonAnimation>().SkeletonDataAsset;
            _minerUI.Initialize(true);
            // Either slot name may exist, so both are tried and tinted with the quality colour.
            Spine.Slot _slot = _minerUI.Skeleton.FindSlot("diamond");
            if (_slot != null) {
                _slot.SetColor(_minerColor);
            }
            _slot = _minerUI.Skeleton.FindSlot("diamond_");
            if (_slot != null) {
                _slot.SetColor(_minerColor);
            }
            GlobalStatic.startAnimation(_minerUI.gameObject, "stand", 2f);
        }
        // One miner shows its full name with the first skeleton centred at x 0; several show the
        // type name and count, e.g. "×3", with the first skeleton shifted to x 50. The y position
        // is kept in both cases.
        if (_list.Count == 1) {
            nameText.GetComponent<Text>().text = _data.NameTrue(true);
            minerUIList[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, minerUIList[0].GetComponent<RectTransform>().anchoredPosition.y);
        } else {
            nameText.GetComponent<Text>().text = GlobalCSV.Translate(_data.Type.ToString()) + "×" + _list.Count;
            minerUIList[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(50, minerUIList[0].GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
}

/// <summary>
/// Detail panel for one miner; Build fills it and Update keeps the button states current while it
/// is visible.
/// </summary>
public class MinerInfoUI : MonoBehaviour {
    public GameObject minerText;
    public GameObject closeBT;
    public GameObject maskBT;

    // Top
    public GameObject minerNameHeadText;
    public GameObject minerNameText;
    public GameObject minerNameInput;

    // Content
    public GameObject minerIconUI;
    public GameObject minerLevelText;
    public GameObject minerAttackText;
    public GameObject minerLevelNameText;
    public GameObject minerAttackNameText;
    public GameObject minerSpecialText;

    // Diamond
    public GameObject hireBT;
    public GameObject hireCostText;
    public GameObject hireNameText;
    public GameObject hireDiamondImage;
    public FreeBT freeBT;

    public GameObject rerollCostText;
    public GameObject rerollBT;
    public GameObject rerollDiamondImage;
    public GameObject rerollName;

    public GameObject starBT;
    public GameObject starName;
    public GameObject sellBT;
    public GameObject sellCountText;
    public GameObject sellNameText;
    public GameObject batchBT;

    public GameObject leftBT;
    public GameObject rightBT;

    /// <summary>
    /// Miner currently shown; null until the first Build, which is why Update checks it.
    /// </summary>
    private MinerDataNew data;
    /// <summary>
    /// Set from Build's canNext; turns on left/right browsing and the jump to the next pending
    /// miner after selling.
    /// </summary>
    private bool checkNext;
    /// <summary>
    /// Text alpha for the special description, 0 to 1; it rests at 1 outside a reroll animation.
    /// </summary>
    private float rerollProgress = 1f;
    /// <summary>
    /// Non-null only while the reroll fade runs; RerollUI uses it as a lock and UpdateReroll keeps
    /// the reroll button disabled while it is set.
    /// </summary>
    private Tweener rerollTweener;
    /// <summary>
    /// True when the core contract's quality is at least the miner's, which makes hiring cost
    /// nothing.
    /// </summary>
    private bool isFree;
    void Start() {
        batchBT.GetComponent<Button>().onClick.AddListener(() => {
            GlobalController.batchUI.Build(data);
        });
        // Renaming is wired up only when cnCheck is off; Build also keeps the field disabled in
        // that case.
        if (!GameConfig.cnCheck) {
            // 修改名字
            minerNameInput.GetComponent<InputField>().onEndEdit.AddListener(s => {
                GlobalGame.minerNameChange(data, s);
            });
        }
        // Works only if the shown miner is still pending. Moves the first pending miner to the end
        // and shows it; e.g. [A,B,C] becomes [B,C,A] and A is shown.
        leftBT.GetComponent<Button>().onClick.AddListener(() => {
            if (!GlobalData.minersNone.Contains(data)) {return;}
            MinerDataNew _data = GlobalData.minersNone[0];
            GlobalData.minersNone.Remove(_data);
            GlobalData.minersNone.Add(_data);
            Build(_data, checkNext);
            // The order of minersNone changed, so the event list is refreshed to match.
            GlobalController.eventsUI.minerEvent.GetComponent<EventUI>().Refresh();
        });
        // The reverse rotation: moves the shown miner to the front and shows the last one. Showing
        // A in [B,C,A] gives [A,B,C] and shows C, which undoes the left press.
        rightBT.GetComponent<Button>().onClick.AddListener(() => {
            if (!GlobalData.minersNone.Contains(data)) {return;}
            GlobalData.minersNone.Remove(data);
            GlobalData.minersNone.Insert(0, data);
            Build(GlobalData.minersNone[GlobalData.minersNone.Count - 1], checkNext);
            GlobalController.eventsUI.minerEvent.GetComponent<EventUI>().Refresh();
        });
        maskBT.GetComponent<Button>().onClick.AddListener(() => {
            gameObject.SetActive(false);
        });
        closeBT.GetComponent<Button>().onClick.AddListener(() => {
            gameObject.SetActive(false);
        });
        hireBT.GetComponent<Button>().onClick.AddListener(() => {
            // The hire cap is checked before anything else, and an already-hired miner (Status
            // true) is ignored. The cost is 5 to the power of the quality index, e.g. 125 for
            // index 3, or 0 when free; the panel closes at once without waiting for the callback.
            if (GlobalData.miners.Count >= GameConfig.minerHiredCountMax) {
                GlobalTips.addTipLite(GlobalCSV.Translate("MinerHiredMaxTipLite"));
                return;
            }

            if (data.Status) {return;}
            GlobalGame.hireMiner(data, isFree ? 0 : (int)Mathf.Pow(5, (int)data.Quality), () => {
                GlobalController.eventsUI.minerEvent.GetComponent<Button>().onClick.Invoke();
            });
            closeBT.GetComponent<Button>().onClick.Invoke();
        });
        // SetSpecialText(0) blanks the description at once. The callback's RerollUI then fades it
        // back in with the new value.
        rerollBT.GetComponent<Button>().onClick.AddListener(() => {
            GlobalGame.RerollMinerValue(data, (_success) => {
                if (_success) {
                    GlobalTips.addTipLite(GlobalCSV.Translate("RerollSuccessTipLite"));
                } else {
                    GlobalTips.addTipLite(GlobalCSV.Translate("RerollFailedTipLite"));
                }
                RerollUI();
            });
            SetSpecialText(0f);
        });
        // At the star cap the button offers a quality upgrade after confirmation and rebuilds with
        // browsing off when it succeeds; below the cap it opens the star panel.
        starBT.GetComponent<Button>().onClick.AddListener(() => {
            if (data.Star >= GameConfig.minerStarMax) {
                GlobalTips.addTip(GlobalCSV.Translate("IncreaseQualityTip"), GlobalCSV.Translate("OK"), () => {
                    GlobalGame.upgradeMinerQuality(data, _success => {
                        if (_success) {
                            GlobalTips.addTipLite(GlobalCSV.Translate("QualitySuccessTipLite"));
                            Build(data, false);
                        } else {
                            GlobalTips.addTipLite(GlobalCSV.Translate("QualityFailedTipLite"));
                        }
                    });
                }).Close();
            } else {
                GlobalController.minerStarUI.Build(data, true);
            }
        });
        // Confirmation is asked when the miner is in the team or already hired. A pending miner is
        // sold straight away, with the sell button's position handed to sellMiner. Every path then
        // closes the panel and may jump to the next pending miner.
        sellBT.GetComponent<Button>().onClick.AddListener(() => {
            if (GlobalGame.TeamContainsMiner(data)) {
                GlobalTips.addTip(GlobalCSV.Translate("FireTip"), GlobalCSV.Translate("OK"), () => {
                    GlobalGame.sellMiner(data, Vector3.zero);
                    closeBT.GetComponent<Button>().onClick.Invoke();
                    CheckNextMiner();
                }).Close();
            } else if (data.Status) {
                GlobalTips.addTip(GlobalCSV.Translate("FireTip3"), GlobalCSV.Translate("OK"), () => {
                    GlobalGame.sellMiner(data, Vector3.zero);
                    closeBT.GetComponent<Button>().onClick.Invoke();
                    CheckNextMiner();
                }).Close();
            } else {
                GlobalGame.sellMiner(data, GlobalStatic.positionBase(sellBT.GetComponent<RectTransform>()));
                closeBT.GetComponent<Button>().onClick.Invoke();
                CheckNextMiner();
            }
        });

        // 文本初始化
        minerText.GetComponent<Text>().text = GlobalCSV.Translate("Miner");
        sellNameText.GetComponent<Text>().text = GlobalCSV.Translate("Fire");
        hireNameText.GetComponent<Text>().text = GlobalCSV.Translate("Hire");
    }

    /// <summary>
    /// Ignored while a fade is already running. Update and UpdateReroll refresh the buttons before
    /// the 0.5 s tween from 0 to 1 starts.
    /// </summary>
    [UsedImplicitly]
    public void RerollUI() {
        if (rerollTweener != null) {return;}
        rerollProgress = 0f;
        Update();
        UpdateReroll();
        rerollTweener = DOTween.To(() => rerollProgress, x => rerollProgress = x, 1f, 0.5f).SetTarget(this);
        rerollTweener.SetEase(Ease.InFlash);
        // Update runs while rerollTweener is still set, so the text is drawn at full alpha one
        // last time; clearing it afterwards and calling UpdateReroll re-enables the button.
        rerollTweener.OnComplete(() => {
            Update();
            rerollTweener = null;
            UpdateReroll();
        });
    }
    /// <summary>
    /// Skips work while the game is not playing, before Build has stored a miner, or while the
    /// panel is hidden.
    /// </summary>
    void Update() {
        if (!GlobalGame.isPlaying) {return;}
        if (data == null) {return;}
        if (!gameObject.activeInHierarchy) {return;}
        UpdateUI();
    }
    /// <summary>
    /// During a reroll it redraws the description at the current alpha. A pending miner gets its
    /// hire button states, and a hired one its reroll button state.
    /// </summary>
    void UpdateUI() {
        if (rerollTweener != null) {
            SetSpecialText(rerollProgress);
        }
        if (!data.Status) {
            // Affordable means diamonds of at least 5^quality, e.g. 25 for index 2; a free hire is
            // always enabled.
            hireBT.GetComponent<Button>().interactable = GlobalData.user.Diamond >= (int)Mathf.Pow(5, (int)data.Quality) || isFree;
            hireBT.GetComponent<Image>().color = !hireBT.GetComponent<Button>().interactable ? GameConfig.disableBTColor : Color.white;
            if (hireDiamondImage.activeSelf) {
                hireDiamondImage.GetComponent<Image>().color = !hireBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
                hireCostText.GetComponent<Text>().color = !hireBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
            }
            hireNameText.GetComponent<Text>().color = !hireBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
            // Batch appears once the pending pool for this type and quality holds at least
            // batchCountMin miners.
            batchBT.SetActive(GlobalData.minersDic[data.Type][data.Quality].Count >= GameConfig.batchCountMin);
        } else {
            UpdateReroll();
        }
    }

    [UsedImplicitly]
    public void UpdateReroll() {
        // The cost matches the text set in Build: 5^(quality−1)×(1+star), e.g. quality index 2 and
        // star 3 gives 5×4 = 20. The button needs the value below max, no running fade and enough
        // diamonds.
        bool _isRerollMax = GlobalGame.IsMinerValueMax(data);
        rerollBT.GetComponent<Button>().interactable = !_isRerollMax && rerollTweener == null && GlobalData.user.Diamond >= (int)Mathf.Pow(5, (int)data.Quality - 1) * (1 + data.Star);
        rerollBT.GetComponent<Image>().color = !rerollBT.GetComponent<Button>().interactable ? GameConfig.disableBTColor : Color.white;
        rerollDiamondImage.SetActive(!_isRerollMax);
        if (rerollDiamondImage.activeSelf) {
            rerollDiamondImage.GetComponent<Image>().color = !rerollBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
            rerollCostText.GetComponent<Text>().color = !rerollBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
        }
        rerollName.GetComponent<Text>().text = GlobalCSV.Translate(!_isRerollMax ? "Reroll" : "MaxValue");
        rerollName.GetComponent<Text>().color = !rerollBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;
        // The label moves up 15 to make room for the cost when shown, and is centred when the
        // value is already at max.
        rerollName.GetComponent<RectTransform>().anchoredPosition = !_isRerollMax ? new Vector2(0, 15) : Vector2.zero;
    }

    /// <summary>
    /// Clicks the miner event button only when the panel was built with canNext.
    /// </summary>
    public void CheckNextMiner() {
        if (checkNext) {
            GlobalController.eventsUI.minerEvent.GetComponent<Button>().onClick.Invoke();
        }
    }
    /// <summary>
    /// Stores the miner and the browsing flag. Left/right appear only when browsing is allowed and
    /// more than one miner is pending.
    /// </summary>
    public void Build(MinerDataNew _data, bool canNext = false) {
        gameObject.SetActive(true);
        data = _data;
        checkNext = canNext;
        bool leftRight = GlobalData.minersNone.Count > 1 && canNext;
        leftBT.SetActive(leftRight);
        rightBT.SetActive(leftRight);

        isFree = GlobalData.coreDic[GlobalConfig.CoreType.CoreContract].Quality >= data.Quality;
        // The free button is hidden when hiring is already free. Its action rechecks the hire cap
        // and passes the miner id in the JSON args; the result callback does nothing here.
        freeBT.Build(GameConfig.payConfigDic[GlobalConfig.PayProductType.Miner], isFree ? FreeBT.FreeStatusType.Hide : FreeBT.FreeStatusType.Normal, () => {
            if (GlobalData.miners.Count >= GameConfig.minerHiredCountMax) {
                GlobalTips.addTipLite(GlobalCSV.Translate("MinerHiredMaxTipLite"));
                return;
            }

            var args = new JSONObject();
            args.AddField("miner_id", _data.Id);
            freeBT.Do(suc => {
            }, args);
        });
        Color _minerColor = GlobalGame.colorWithQuality(data.Quality);

        minerIconUI.GetComponent<IconUI>().BuildMinerData(_data);
        minerNameHeadText.GetComponent<Text>().color = _minerColor;
        minerNameHeadText.GetComponent<Text>().text = GlobalCSV.Translate(data.Type.ToString()) + "-";
        minerNameText.GetComponent<Text>().color = _minerColor;
        // Starts the editable name right after the "Type-" prefix by adding the prefix's preferred
        // width to its left offset.
        minerNameText.GetComponent<RectTransform>().offsetMin = new Vector2(minerNameHeadText.GetComponent<RectTransform>().offsetMin.x + minerNameHeadText.GetComponent<Text>().preferredWidth, minerNameText.GetComponent<RectTransform>().offsetMin.y);
        minerNameInput.GetComponent<InputField>().text = data.NameTrue();
        minerLevelText.GetComponent<Text>().text = data.Level.ToString();
        minerLevelNameText.GetComponent<Text>().text = GlobalCSV.Translate("Level");
        minerAttackText.GetComponent<Text>().text = GlobalGame.minerAttackWithMinerData(data).ValuePowerToString();
        minerAttackNameText.GetComponent<Text>().text = GlobalCSV.Translate("Attack");

        SetSpecialText();

        hireNameText.GetComponent<RectTransform>().anchoredPosition = isFree ? Vector2.zero : new Vector2(0, 15);
        hireDiamondImage.SetActive(!isFree);
        if (hireDiamondImage.activeSelf) {
            hireCostText.GetComponent<Text>().text = Mathf.Pow(5, (int)data.Quality).ToString();
        }
        
        // Sell reward is 5^(quality−1)×2^star, e.g. quality index 2 and star 3 gives 5×8 = 40.
        sellCountText.GetComponent<Text>().text = "+" + (Mathf.Pow(5, (int)data.Quality - 1) * Mathf.Pow(2, data.Star));
        rerollCostText.GetComponent<Text>().text = (Mathf.Pow(5, (int)data.Quality - 1) * (1 + data.Star)).ToString();

        // A pending miner shows only hire, and UpdateUI decides the batch button. A hired miner
        // shows reroll and star, has batch hidden, and has name editing unless cnCheck.
        if (!data.Status) {
            hireBT.SetActive(true);
            rerollBT.SetActive(false);
            starBT.SetActive(false);
            minerNameInput.GetComponent<InputField>().enabled = false;
        } else {
            hireBT.SetActive(false);
            rerollBT.SetActive(true);
            starBT.SetActive(true);
            batchBT.SetActive(false);
            minerNameInput.GetComponent<InputField>().enabled = !GameConfig.cnCheck;
        }

        // The star button is disabled only when the star cap and Legendary quality are both
        // reached. At the cap below Legendary it reads as a quality upgrade.
        bool starLimit = data.Star >= GameConfig.minerStarMax;
        bool qualityLimit = data.Quality >= GlobalConfig.QualityType.Legendary;
        if (starLimit) {
            starName.GetComponent<Text>().text = qualityLimit ? GlobalCSV.Translate("MaxStar") : GlobalCSV.Translate("IncreaseQuality");
        } else {
            starName.GetComponent<Text>().text = GlobalCSV.Translate("IncreaseStar");
        }
        starBT.GetComponent<Button>().interactable = !starLimit || !qualityLimit;
        starBT.GetComponent<Image>().color = !starBT.GetComponent<Button>().interactable ? GameConfig.disableBTColor : Color.white;
        starName.GetComponent<Text>().color = !starBT.GetComponent<Button>().interactable ? GameConfig.disableColor : Color.white;

        // Both are called now so the buttons are correct before the next frame's Update.
        UpdateUI();
        UpdateReroll();
    }

    /// <summary>
    /// Builds the rich-text description from translated format strings, with every colour using
    /// progress as alpha. Colours go in as hex strings from colorHx16.
    /// </summary>
    void SetSpecialText(float progress = 1) {
        Color _qualityColor = GlobalGame.colorWithQuality(data.Quality);
        _qualityColor = new Color(_qualityColor.r, _qualityColor.g, _qualityColor.b, progress);
        Color _textColor = new Color(1, 1, 1, progress);
        Color _textColorGray = new Color(0.5f, 0.5f, 0.5f, progress);
        minerSpecialText.GetComponent<Text>().color = _textColor;

        // Death and Troll values are shown divided by 10 to one decimal, e.g. 25 becomes "2.5",
        // and are also passed raw. Other types pass value, min and max unchanged.
        if (data.Type == GlobalConfig.MinerType.Death || data.Type == GlobalConfig.MinerType.Troll) {
            minerSpecialText.GetComponent<Text>().text = string.Format(
                GlobalCSV.Translate("Special" + data.Type),
                GlobalMath.colorHx16(_qualityColor),
                (data.Value / 10f).ToString("f1"),
                (GlobalGame.MinerValueMin(data.Quality) / 10f).ToString("f1"),
                (GlobalGame.MinerValueMax(data.Quality) / 10f).ToString("f1"),
                data.Value.ToString(),
                GlobalGame.MinerValueMin(data.Quality).ToString(),
                GlobalGame.MinerValueMax(data.Quality).ToString());
        } else {
            minerSpecialText.GetComponent<Text>().text = string.Format(
                GlobalCSV.Translate("Special" + data.Type),
                GlobalMath.colorHx16(_qualityColor),
                data.Value,
                GlobalGame.MinerValueMin(data.Quality),
                GlobalGame.MinerValueMax(data.Quality));
        }
        // Adds the current star bonus if there is one. Gold shows it as an integer, Giant shows it
        // times 100, e.g. 0.15 gives 15, and other types show value, min and max scaled by it.
        if (GlobalGame.minerValueStarWithMinerData(data) > 0) {
            if (data.Type == GlobalConfig.MinerType.Gold) {
                minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("SpecialStar" + data.Type), GlobalMath.colorHx16(_textColor), (int)GlobalGame.minerValueStarWithMinerData(data));
            } else if (data.Type == GlobalConfig.MinerType.Giant) {
                minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("SpecialStar" + data.Type), GlobalMath.colorHx16(_textColor), (int)(GlobalGame.minerValueStarWithMinerData(data) * 100));
            } else {
                minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("SpecialStar" + data.Type),
                    GlobalMath.colorHx16(_textColor),
                    GlobalMath.colorHx16(_qualityColor),
                    (data.Value * GlobalGame.minerValueStarWithMinerData(data)).ToString("F1"),
                    (GlobalGame.MinerValueMin(data.Quality) * GlobalGame.minerValueStarWithMinerData(data)).ToString("F1"),
                    (GlobalGame.MinerValueMax(data.Quality) * GlobalGame.minerValueStarWithMinerData(data)).ToString("F1")
                );
            }
        }

        // A do-while, so it runs at least once. It steps through higher stars until one whose
        // bonus beats the current one and shows that star greyed with its unlock line. It then
        // sets _star to the cap to leave the loop; when no higher star improves, continue just
        // advances to the cap.
        int _star = data.Star;
        do {
            _star++;
            if (GlobalGame.minerValueStarWithMinerData(data) >= GlobalGame.minerValueStarWithMinerData(data, _star)) {continue;}
            if (data.Type == GlobalConfig.MinerType.Gold) {
                minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("SpecialStar" + data.Type), GlobalMath.colorHx16(_textColorGray), (int)GlobalGame.minerValueStarWithMinerData(data, _star));
            } else if (data.Type == GlobalConfig.MinerType.Giant) {
                minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("SpecialStar" + data.Type), GlobalMath.colorHx16(_textColorGray), (int)(GlobalGame.minerValueStarWithMinerData(data, _star) * 100));
            } else {
                minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("SpecialStar" + data.Type),
                    GlobalMath.colorHx16(_textColorGray),
                    GlobalMath.colorHx16(_textColorGray),
                    (data.Value * GlobalGame.minerValueStarWithMinerData(data, _star)).ToString("F1"),
                    (GlobalGame.MinerValueMin(data.Quality) * GlobalGame.minerValueStarWithMinerData(data, _star)).ToString("F1"),
                    (GlobalGame.MinerValueMax(data.Quality) * GlobalGame.minerValueStarWithMinerData(data, _star)).ToString("F1")
                );
            }
            minerSpecialText.GetComponent<Text>().text += "\n" + string.Format(GlobalCSV.Translate("MinerSkillUnlock"), GlobalMath.colorHx16(_textColorGray), GlobalGame.starStringWithMiner(data, _star));
            _star = GameConfig.minerStarMax;
        } while (_star < GameConfig.minerStarMax);
        // Starts at size 30 and shrinks by 2, e.g. 30, 28, 26, until the fitted height is at most
        // 280. Then 24 is added to the height as padding.
        minerSpecialText.GetComponent<Text>().fontSize = 30;
        GlobalStatic.refreshSizeWithLimit(minerSpecialText.GetComponent<Text>(), new Vector2(minerSpecialText.GetComponent<RectTransform>().sizeDelta.x, 0));
        while (minerSpecialText.GetComponent<RectTransform>().sizeDelta.y > 280) {
            minerSpecialText.GetComponent<Text>().fontSize -= 2;
            GlobalStatic.refreshSizeWithLimit(minerSpecialText.GetComponent<Text>(), new Vector2(minerSpecialText.GetComponent<RectTransform>().sizeDelta.x, 0));
        }
        minerSpecialText.GetComponent<RectTransform>().sizeDelta += new Vector2(0, 24);
    }
}
