/*
 * Runs the revive prompt. Build stores the diamond cost and result callback, shows the panel, sets
 * up the free button and the cost label. While the game is playing and the panel is active, Update
 * enables Reborn only when the user has enough diamonds, and greys it out otherwise. Reborn sends
 * a BossReliveModel request behind a loading overlay. Success deducts the diamonds the response
 * reports and reports true; failure takes the give-up path, which reports false.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RebornUI : MonoBehaviour
{
    public Text titleText;
    public Button giveupBT;
    public Text giveupText;
    public Button rebornBT;
    public Text rebornText;
    public Image rebornDiamondImage;
    public Text rebornDiamondText;
    public Text contentText;

    public FreeBT freeBT;

    System.Action<bool> callBack;
    int diamondNeed;

    void Start() {
        giveupBT.onClick.AddListener(() => {
            gameObject.SetActive(false);
            if(callBack != null) {
                callBack(false);
            }
        });
        rebornBT.onClick.AddListener(() => {
            GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "等待复活");
            StartCoroutine(BossReliveModel.Request((resp) => {
                GlobalLoading.LoadingHide();
                if (resp.Br.Code == 0) {
                    Debug.Log("复活成功");
                    long diamond = resp.Diamond;
                    if (diamond > 0) {
                        // The server-returned amount is deducted, not diamondNeed, and only when
                        // it is positive.
                        GlobalData.UserAddDiamond(-diamond);
                        GlobalController.goldUI.UpdateDiamond();
                    }
                    gameObject.SetActive(false);
                    if(callBack != null) {
                        callBack(true);
                    }
                }
                else {
                    Debug.Log("复活失败");
                    // Invoking the give-up listener hides the panel and reports false through the
                    // same path as a manual give-up.
                    giveupBT.onClick.Invoke();
                }
            }));
        });

        titleText.text = GlobalCSV.Translate("Reborn");
        giveupText.text = GlobalCSV.Translate("Giveup");
        rebornText.text = GlobalCSV.Translate("Reborn");
        contentText.text = GlobalCSV.Translate("RebornTip");
    }

    private void Update() {
        if (!GlobalGame.isPlaying) {
            return;
        }
        if (!gameObject.activeInHierarchy) {
            return;
        }
        UpdateUI();
    }

    void UpdateUI() {
        // For example, a cost of 50 with 40 diamonds disables the button and applies the disabled
        // tints.
        rebornBT.interactable = GlobalData.user.Diamond >= diamondNeed;
        rebornBT.GetComponent<Image>().color = rebornBT.interactable ? Color.white : GameConfig.disableBTColor;
        rebornDiamondImage.color = rebornBT.interactable ? Color.white : GameConfig.disableColor;
        rebornText.color = rebornBT.interactable ? Color.white : GameConfig.disableColor;
        rebornDiamondText.color = rebornBT.interactable ? Color.white : GameConfig.disableColor;
    }

    public void Build(int _diamond, System.Action<bool> _callback) {
        diamondNeed = _diamond;
        callBack = _callback;
        gameObject.SetActive(true);

        freeBT.Build(GameConfig.payConfigDic[GlobalConfig.PayProductType.Reborn], FreeBT.FreeStatusType.Normal, () => {
            freeBT.Do((success) => {
            });
        });

        rebornDiamondText.text = diamondNeed.ToString();
        // Refreshed at once so the button state is right before the first Update.
        UpdateUI();
    }
}
