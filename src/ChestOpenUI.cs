/*
 * Runs the chest-opening popup: a Spine chest prefab chosen by chest quality plays "drop", and its
 * animation events reveal the dropped item's icon and buff text. Taps on the popup and on the next
 * button both set isPress and call Check, which moves through the isDrop and isOpen flags: one tap
 * plays "open", and a later tap either buys the next chest of the same quality or closes the
 * popup. The single-chest overload wraps its arguments in lists for the list overload. Batch mode
 * merges items by type and steps through them on the chest's "OVER" events. The item-only Build
 * skips the chest and shows the item at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Spine.Unity;
using Spine;
using DG.Tweening;

public class ChestOpenUI : MonoBehaviour
{
    /// <summary>
    /// The chest Spine instance that is currently live. In batch mode it is recreated on every
    /// "END" event, and it is destroyed and set to null when the popup closes.
    /// </summary>
    GameObject chestUI = null;
    public GameObject contentObj;
    public GameObject gotText;
    public GameObject nameText;
    public GameObject itemImage;
    public GameObject countText;
    public GameObject tipText;
    public GameObject nextBT;

    /// <summary>
    /// data is the chest being shown. dataNext is the same-quality chest that the next button would
    /// open, and UpdateOpenNextText sets it.
    /// </summary>
    ChestDataNew data = null;
    ChestDataNew dataNext = null;

    ItemDataNew item;

    int buffAttack = 0;
    int buffGold = 0;

    /// <summary>
    /// isDrop becomes true once the "END" event has revealed the item. Check does nothing unless
    /// isPress records a pending tap.
    /// </summary>
    bool isDrop = false;
    bool isPress = false;

    /// <summary>
    /// While isOpen is true, the next acted-on tap either opens dataNext or closes the popup. In
    /// batch mode it stays false until the last item's "OVER" event.
    /// </summary>
    bool isOpen = false;

    bool isNext = false;

    /// <summary>
    /// When set, closing the popup invokes the chest event button's click handlers.
    /// </summary>
    bool returnBack = false;

    /// <summary>
    /// Gates the next button in UpdateOpenNextText. Batch mode forces it to false.
    /// </summary>
    bool canOpenNext = false;

    bool isBatch = false;

    void Start()
    {
        // Both buttons go through Check, and only isNext differs between them. A tap on the popup
        // itself therefore closes it even while the next button is showing.
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            isPress = true;
            isNext = false;
            Check();
        });
        nextBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            isPress = true;
            isNext = true;
            Check();
        });

        gotText.GetComponent<Text>().text = GlobalCSV.Translate("Got");
        tipText.GetComponent<Text>().text = GlobalCSV.Translate("ChestTip");
    }

    public void Build()
    {
        // Returns early if the popup is already open, so its current state is not reset.
        if (gameObject.activeSelf == true)
            return;
        gameObject.SetActive(true);
        contentObj.SetActive(false);
    }
    /// <summary>
    /// Shows an already obtained item with no chest. isOpen is true and isDrop is false, and
    /// dataNext is null, so the first tap in Check closes the popup.
    /// </summary>
    public void Build(ItemDataNew _itemData)
    {
        data = null;
        dataNext = null;
        isDrop = false;
        isPress = false;
        isOpen = true;
        returnBack = false;
        isNext = false;
        isBatch = false;

        canOpenNext = false;

        // The item is recorded here. The chest overloads below do not record it, so their callers
        // must do so themselves, as DailyInfoUI does.
        GlobalGame.collectItem(_itemData);

        item = _itemData;

        gameObject.SetActive(true);
        contentObj.SetActive(true);
        gotText.SetActive(true);
        nameText.SetActive(true);
        itemImage.SetActive(true);
        // The icon starts at its final place (y −50, scale 1). The chest path instead tweens the
        // icon from y −225 and scale 0.
        itemImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -50);
        itemImage.transform.localScale = Vector3.one;

        countText.SetActive(false);
        tipText.SetActive(false);
        nextBT.SetActive(false);

        // Example: if valueDic[item.Quality] is 10, the name reads the translated type, then a
        // line with "+10%" followed by the translated buff name.
        GameConfig.ItemConfig itemConfig = GameConfig.itemConfigDic[item.Type];

        nameText.GetComponent<Text>().text = GlobalCSV.Translate(item.Type.ToString()) + "\n+" +
           itemConfig.valueDic[item.Quality] + "%  " + GlobalCSV.Translate(itemConfig.buff.ToString());


        nameText.GetComponent<Text>().color = GlobalGame.colorWithQuality(item.Quality);

        // The sprite is taken from the SpriteRenderer on the item prefab, which is loaded by the
        // key "Prefabs/item_" plus the numeric item type.
        itemImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/item_" + (int)item.Type) as GameObject).GetComponent<SpriteRenderer>().sprite;
    }
    public void Build(ChestDataNew _data, ItemDataNew _item, bool _returnBack, bool _canOpenNext = true)
    {
        // canOpenNext is set here because the list overload resets it only in batch mode, and this
        // overload passes batch false.
        canOpenNext = _canOpenNext;

        List<ChestDataNew> _datalist = new List<ChestDataNew>();

        _datalist.Add(_data);

        List<ItemDataNew> _itemlist = new List<ItemDataNew>();

        _itemlist.Add(_item);

        Build(_datalist, _itemlist, _returnBack, false);
    }

    public void Build(List<ChestDataNew> _dataList, List<ItemDataNew> _itemList, bool _returnBack, bool _batch)
    {
        // Null or empty lists return silently and leave the popup unchanged. Only _dataList[0] is
        // ever read.
        if (_dataList == null || _itemList == null)
        {
            return;
        }

        if (_dataList.Count <= 0 || _itemList.Count <= 0)
        {
            return;
        }

        data = _dataList[0];
        dataNext = null;
        isDrop = false;
        isPress = false;
        isOpen = false;
        isNext = false;
        isBatch = _batch;

        buffGold = 0;
        buffAttack = 0;

        returnBack = _returnBack;

        // Merges items of the same type. Example: types [3,1,3] with counts [2,1,4] become [type 1
        // ×1, type 3 ×6]. Each merged entry takes the quality of the first item of its type and is
        // a new ItemDataNew, so the caller's items are not altered.
        if (_batch)
        {
            //合并掉落同类道具
            canOpenNext = false;

            List<ItemDataNew> _items = new List<ItemDataNew>();

            Dictionary<GlobalConfig.ItemType, ItemDataNew> itemDictionary = new Dictionary<GlobalConfig.ItemType, ItemDataNew>();

            foreach(ItemDataNew itemNew in _itemList)
            {
                if(itemDictionary.ContainsKey(itemNew.Type))
                {
                    itemDictionary[itemNew.Type].Count += itemNew.Count;
                }
                else
                {
                    ItemDataNew itemNewNew = new ItemDataNew(itemNew.Type, itemNew.Count, itemNew.Quality);

                    itemDictionary.Add(itemNew.Type, itemNewNew);

                    bool _hasInsert = false;
                    // Insertion keeps _items sorted by ascending type. A repeated type never
                    // reaches this loop, because it was merged above.
                    for(int i = 0; i < _items.Count; i++)
                    {
                        ItemDataNew itemNewNewNew = _items[i];
                        if(itemNew.Type < itemNewNewNew.Type)
                        {
                            _items.Insert(i, itemNewNew);
                            _hasInsert = true;
                            break;
                        }
                    }

                    if(!_hasInsert)
                    {
                        _items.Add(itemNewNew);
                    }
                }
            }

            _itemList = _items;
        }

        // Outside batch mode _itemList is the caller's list, so RemoveAt changes that list. The
        // remaining entries are captured by the event handlers and consumed one per "OVER".
        item = _itemList[0];
        _itemList.RemoveAt(0);

        gameObject.SetActive(true);
        contentObj.SetActive(true);
        gotText.SetActive(false);
        nameText.SetActive(false);
        itemImage.SetActive(false);
        // The icon starts hidden, at y −225 with scale 0, so the "END" handler can tween it to y
        // 50 and scale 1 over 0.5 seconds.
        itemImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -225);
        itemImage.transform.localScale = Vector3.zero;
        countText.SetActive(false);
        tipText.SetActive(false);
        nextBT.SetActive(false);

        chestUI = Instantiate(GlobalResources.resourceForKey("Prefabs/chestUI_" + (int)(data.Quality)) as GameObject);
        chestUI.transform.SetParent(gameObject.transform);
        // Making the chest the first sibling draws it behind the popup's text and icon.
        chestUI.transform.SetAsFirstSibling();
        chestUI.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -200, 0);
        chestUI.transform.localScale = new Vector3(0.4f, 0.4f, 1);

        GlobalStatic.startAnimation(chestUI, "drop");

        // The delegate is declared first so that the lambda can refer to itself when it
        // unsubscribes and resubscribes.
        Spine.AnimationState.EventDelegate _EventDelegate = null;
        _EventDelegate = (trackEntry, e) =>
        {
            if(e.Data.Name.Equals("END"))
            {
                if(itemImage.activeSelf == false)
                {
                    itemImage.SetActive(true);
                }
                itemImage.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 50), 0.5f);
                itemImage.transform.DOScale(Vector3.one, 0.5f);
                nameText.SetActive(true);
                gotText.SetActive(true);
                nameText.GetComponent<Text>().text = GlobalCSV.Translate(item.Type.ToString()) + "\n+" +
                GameConfig.itemConfigDic[item.Type].valueDic[item.Quality] + "%  " + GlobalCSV.Translate(GameConfig.itemConfigDic[item.Type].buff.ToString());
                isDrop = true;
                // A single chest lets the next tap proceed. A batch waits for the final "OVER".
                isOpen = !isBatch;
                gotText.SetActive(true);
                itemImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/item_" + (int)item.Type) as GameObject).GetComponent<SpriteRenderer>().sprite;

                if(isBatch)
                {
                    // The handler is detached from the old instance before it is destroyed. The
                    // fresh instance listens only for "OVER" until the next item reattaches
                    // _EventDelegate.
                    chestUI.GetComponent<SkeletonGraphic>().AnimationState.Event -= _EventDelegate;
                    Destroy(chestUI);
                    chestUI = Instantiate(GlobalResources.resourceForKey("Prefabs/chestUI_" + (int)(data.Quality)) as GameObject);
                    chestUI.transform.SetParent(gameObject.transform);
                    chestUI.transform.SetAsFirstSibling();
                    chestUI.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -200, 0);
                    chestUI.transform.localScale = new Vector3(0.4f, 0.4f, 1);

                    chestUI.GetComponent<SkeletonGraphic>().AnimationState.Event -= _EventDelegate;
                    chestUI.GetComponent<SkeletonGraphic>().AnimationState.Event += (overEntry, overEvent) =>
                    {
                        if (overEvent.Data.Name.Equals("OVER"))
                        {
                            // Check acts only if a tap is pending in isPress. Otherwise the
                            // following tap is handled by Check's isDrop branch.
                            if (_itemList.Count <= 0)
                            {
                                isOpen = true;
                                Check();
                            }
                            else
                            {
                                // Takes the next merged item and hides its icon again. It starts
                                // "openNext" with a callback that starts "drop", then reattaches
                                // _EventDelegate so that the next "END" reveals this item and
                                // again swaps in a fresh chest.
                                item = _itemList[0];
                                _itemList.RemoveAt(0);

                                itemImage.SetActive(false);
                                itemImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -225);
                                itemImage.transform.localScale = Vector3.zero;

                                GlobalStatic.startAnimation(chestUI, "openNext", 1.5f, () =>
                                {
                                    GlobalStatic.startAnimation(chestUI, "drop");
                                });
                                chestUI.GetComponent<SkeletonGraphic>().AnimationState.Event += _EventDelegate;

                                UpdateOpenNextText();
                            }
                        }
                    };
                }
            }
            if(e.Data.Name.Equals("SET_UP"))
            {
                countText.SetActive(false);
                if(isBatch)
                {
                    if(_itemList.Count > 0)
                    {
                        countText.SetActive(true);
                        // The count includes the item currently shown. Example: if two entries
                        // remain in _itemList, the text is formatted with 3.
                        countText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("ChestCount"), _itemList.Count+1);
                    }
                }
            }
        };

        chestUI.GetComponent<SkeletonGraphic>().AnimationState.Event += _EventDelegate;
    }

    void UpdateOpenNextText()
    {

        // Returns early when data is null, as happens after the item-only Build.
        if(data == null)
        {
            return;
        }

        List<ChestDataNew> _datas = new List<ChestDataNew>();

        // Collects every chest in GlobalData.chestsList whose quality matches data. Example: with
        // two matches and canOpenNext true, the next button, the count (formatted with 2) and the
        // tip are shown, and dataNext becomes the first match. The count text is written even when
        // it stays hidden.
        for (int i = 0; i < GlobalData.chestsList.Count; i++)
        {
            ChestDataNew data_ = GlobalData.chestsList[i];

            if (data_.Quality == data.Quality)
            {
                _datas.Add(data_);
            }
        }

        bool _hasNext = _datas.Count > 0 && canOpenNext;

        nextBT.SetActive(_hasNext);
        countText.SetActive(_hasNext);
        countText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("Info"), _datas.Count);
        tipText.SetActive(_hasNext);

        if (_hasNext)
        {
            dataNext = _datas[0];
        }
        else
        {
            dataNext = null;
        }
    }

    void Check()
    {

        // A tap that comes while neither isDrop nor isOpen is set leaves isPress true. It is then
        // acted on by the next call, such as the one from the batch "OVER" handler.
        if (isPress == false)
            return;
        if (isDrop == true)
        {
            isDrop = false;
            isPress = false;
            // This is the first tap after the reveal. It plays "open" and refreshes the next-chest
            // controls.
            GlobalStatic.startAnimation(chestUI, "open");

            UpdateOpenNextText();
        }
        else
        {
            if (isOpen == true)
            {
                isOpen = false;
                isPress = false;

                if (dataNext != null && isNext)
                {
                    // The cost is 0 when the CoreKey core's quality is at least the chest's
                    // quality, and otherwise 5 raised to the chest quality. Example: a chest
                    // quality that converts to 3, with a lower key, costs 125 diamonds.
                    int diamondCount = GlobalData.coreDic[GlobalConfig.CoreType.CoreKey].Quality < dataNext.Quality ?
                        (int)Mathf.Pow(5, (int)dataNext.Quality) : 0;

                    if (GlobalData.user.Diamond >= diamondCount)
                    {
                        buffGold = 0;
                        buffAttack = 0;
                        // On success, data is left unchanged. dataNext has the same quality, so
                        // later lookups still match. _EventDelegate is still attached to chestUI,
                        // so its "END" reveals the new item.
                        GlobalGame.openChest(dataNext, diamondCount, (_item) =>
                        {
                            if (_item != null)
                            {
                                item = _item;

                                itemImage.SetActive(false);
                                itemImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -225);
                                itemImage.transform.localScale = Vector3.zero;

                                GlobalStatic.startAnimation(chestUI, "openNext", 1);
                                UpdateOpenNextText();
                            }
                            else
                            {
                                // A null item restores isOpen so the player can tap again, and
                                // shows the diamond tip.
                                isOpen = true;
                                GlobalTips.addTipLite(string.Format(GlobalCSV.Translate("ChestTipLite"), diamondCount));
                            }
                        });
                    }
                    else
                    {
                        isOpen = true;
                        GlobalTips.addTipLite(string.Format(GlobalCSV.Translate("ChestTipLite"), diamondCount));
                    }
                }
                else
                {
                    // Closing destroys the chest, so a later chest Build must create a new one.
                    Destroy(chestUI);
                    chestUI = null;
                    gameObject.SetActive(false);

                    if (returnBack)
                    {
                        GlobalController.eventsUI.chestEvent.GetComponent<Button>().onClick.Invoke();
                    }
                }            
            }
        }
    }
}
