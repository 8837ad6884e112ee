/*
 * Runs the daily login reward panel. Build shows one icon per GlobalData.dailyList entry and
 * reuses icons it has already created. While the game is playing and the panel is visible, Update
 * refreshes the button and countdown every frame. The get button sends LoginRewardModel.Request in
 * a coroutine. On code 0 it grants the reward by type. It then saves the next valid time into
 * GlobalData.dailyDate whether or not the request succeeded.
 */
using Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Vector2 = UnityEngine.Vector2;

public class DailyInfoUI : MonoBehaviour
{
    public GameObject DailyText;

    public GameObject closeBT;
    public GameObject maskBT;
    public GameObject canGetText;
    public GameObject cdText;
    public GameObject getBT;
    public GameObject getText;

    public GameObject dailyIconUI;
    public GameObject getListParent;

    public GameObject infoUI;

    /// <summary>
    /// Icon pool that grows but never shrinks. Build hides any extras beyond the current list.
    /// </summary>
    List<GameObject> getList = new List<GameObject>();

    void Start()
    {
        maskBT.GetComponent<Button>().onClick.AddListener(() =>
         {
             gameObject.SetActive(false);
         });
        closeBT.GetComponent<Button>().onClick.AddListener(() =>
         {
             gameObject.SetActive(false);
         });

        getBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            // The loading indicator is shown before the request and hidden first thing in the
            // callback.
            GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "领取每日奖励");
            StartCoroutine(LoginRewardModel.Request((System.Action<LoginRewardResp>)delegate (LoginRewardResp resp)
            {
                GlobalLoading.LoadingHide();
                Debug.Log(resp);
                // A nonzero code only logs an error. dailyDate is still updated afterward.
                if (resp.Br.Code == 0)
                {
                    GlobalGame.RequestDailyReward();
                    gameObject.SetActive(false);
                    Debug.Log("每日登录领取成功:" + (GlobalConfig.DailyType)resp.Type);
                    switch ((GlobalConfig.DailyType)resp.Type)
                    {
                        case GlobalConfig.DailyType.Diamond:
                            // The same diamond grant is registered for the OK button and for
                            // Close, so the diamonds are credited whichever way the tip is
                            // dismissed.
                            GlobalTips.addTip(string.Format(GlobalCSV.Translate("BuyTip"), resp.Diamond), GlobalCSV.Translate("OK"), () =>
                            {
                                GlobalData.UserAddDiamond(resp.Diamond);
                                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(resp.Diamond));
                            }).Close(() =>
                            {
                                GlobalData.UserAddDiamond(resp.Diamond);
                                GlobalController.goldUI.AddGoldOrDiamond(GoldUI.Get.Diamond, Vector3.zero, new ValuePower(resp.Diamond));
                            });
                            break;
                        case GlobalConfig.DailyType.Chest:
                            // The item is built from the protocol fields and recorded before the
                            // popup opens, because ChestOpenUI's chest path does not record it.
                            // Passing false for both flags means no next button and no return to
                            // the chest list.
                            Protocol.ItemInfo itemInfo = resp.Item;
                            ItemDataNew item = new ItemDataNew();
                            item.Count = itemInfo.Num;
                            item.Quality = (GlobalConfig.QualityType)itemInfo.Quality;
                            item.Type = (GlobalConfig.ItemType)itemInfo.ItemType;
                            GlobalGame.collectItem(item);
                            ChestDataNew chestDataNew = new ChestDataNew();
                            chestDataNew.Quality = (GlobalConfig.QualityType)resp.Quality;
                            GlobalController.chestOpenUI.Build(chestDataNew, item, false, false);
                            break;
                        case GlobalConfig.DailyType.Death:
                            GlobalGame.HiredDeathMiner(resp.Death, resp.TeamId);
                            break;
                        case GlobalConfig.DailyType.Core:
                            // The core count is raised locally before AddCore runs.
                            GlobalData.user.CoreCount++;
                            GlobalGame.AddCore(Vector3.zero);
                            break;
                    }
                }
                else
                {
                    Debug.LogError("每日登录领取失败");
                }
                GlobalData.dailyDate = resp.NextValidTime;
            }));
        });

        DailyText.GetComponent<Text>().text = GlobalCSV.Translate("DailyReward");
        canGetText.GetComponent<Text>().text = GlobalCSV.Translate("Getable");
    }

    void Update()
    {
        if (!GlobalGame.isPlaying)
            return;

        if (!gameObject.activeInHierarchy)
            return;
        UpdateUI();
    }

    void UpdateUI()
    {
        bool enable = GlobalGame.isDailyAbled();

        cdText.SetActive(!enable);

        if (!enable)
        {
            // The remaining time is dailyDate minus the current time, cast to int before
            // formatting.
            long time = GlobalData.dailyDate - GlobalGame.TimeNow();
            cdText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("Info"), GlobalGame.TimestampToString((int)time));
        }

        getText.GetComponent<Text>().text = enable ? GlobalCSV.Translate("Accept") : GlobalCSV.Translate("Tomorrow");
        getBT.GetComponent<Button>().interactable = enable;
        getBT.GetComponent<Image>().color = enable ? Color.white : GameConfig.disableBTColor;
        getText.GetComponent<Text>().color = enable ? Color.white : GameConfig.disableColor; 
    }

    public void Build()
    {
        gameObject.SetActive(true);

        foreach (GameObject g in getList)
        {
            g.SetActive(false);
        }

        // Icon i gets quality i+1, so the first entry uses the quality cast from 1. ItemDown uses
        // the same mapping, so its tint matches.
        for (int i = 0; i < GlobalData.dailyList.Count; i++)
        {
            if (i >= getList.Count)
            {
                GameObject g = Instantiate(dailyIconUI);
                g.GetComponent<IconUI>().BuildDaily(GlobalData.dailyList[i], (GlobalConfig.QualityType)(i + 1), GlobalGame.isDailyAbled());
                g.transform.SetParent(getListParent.transform);
                // After reparenting, z is reset to 0 while x and y are kept.
                g.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(g.GetComponent<RectTransform>().anchoredPosition3D.x, g.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
                g.transform.localScale = Vector3.one;
                getList.Add(g);

                // The index is copied into a local so each listener keeps its own value instead of
                // sharing the loop variable.
                int index = i;

                g.GetComponent<HDButton>().onDown.AddListener(() =>
                {
                    ItemDown(index);
                });
                g.GetComponent<HDButton>().onUp.AddListener(() =>
                {
                    ItemUp();
                });
            }
            else
            {
                // A reused icon is rebuilt and shown again. The listeners attached when it was
                // created stay in place.
                getList[i].GetComponent<IconUI>().BuildDaily(GlobalData.dailyList[i], (GlobalConfig.QualityType)(i + 1), GlobalGame.isDailyAbled());
                getList[i].SetActive(true);
            }
        }

        UpdateUI();
    }

    void ItemDown(int index)
    {
        if (infoUI.activeSelf)
        {
            return;
        }
        infoUI.SetActive(true);
        GlobalConfig.QualityType _quality = (GlobalConfig.QualityType)(index + 1);
        infoUI.GetComponent<InfoUI>().strText.GetComponent<Text>().color = GlobalGame.colorWithQuality(_quality);
        // Only x follows the icon. infoUI keeps its existing y, and CheckRect runs after Build.
        infoUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(GlobalStatic.positionBase(getList[index].GetComponent<RectTransform>()).x, infoUI.GetComponent<RectTransform>().anchoredPosition.y);
        infoUI.GetComponent<InfoUI>().Build(getList[index].GetComponent<IconUI>().infoText, new Vector2(300, 0), 30);
        infoUI.GetComponent<InfoUI>().CheckRect();
    }

    void ItemUp()
    {
        infoUI.SetActive(false);
    }
}
