/*
 * Runs a button that grants a product through a rewarded video on Android and other non-iOS
 * platforms, or through a purchase on iOS. Build must come first: it stores the PayConfig, status
 * and click callback, and sets visibility and label. A click only invokes the stored click
 * callback. Do is a separate entry: it stores a result callback and routes to ShowAD or ShowPay.
 * Update greys the button on Android while no ad is loaded.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class FreeBT : MonoBehaviour
{
    public Button button;
    public GameObject videoImage;
    public GameObject payImage;
    public Text priceText;

    public enum FreeStatusType
    {
        Normal, Hide
    }
    private FreeStatusType status;
    private GameConfig.PayConfig pay;
    private Action callBackClick;
    private Action<bool> callBackResult;
    void Start()
    {
        button.onClick.AddListener(() =>
        {
            if (callBackClick != null)
            {
                callBackClick();
            }
        });
    }
    /// <summary>
    /// The result callback is replaced on every call. On iOS with openPay off, a fixed tip is shown
    /// and the result callback is never called.
    /// </summary>
    public void Do(Action<bool> _callBackResult, JSONObject _userData = null)
    {
        callBackResult = _callBackResult;
        if (Application.platform == RuntimePlatform.Android)
        {
            ShowAD(_userData);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (GameConfig.openPay)
            {
                ShowPay(_userData);
            }
            else
            {
                GlobalTips.addTip("该功能暂未开通。\n如有疑问请联系客服QQ：123456789", GlobalCSV.Translate("OK"), null, true).Close(null);
            }
        }
        else
        {
            ShowAD(_userData);
        }
    }
    private void ShowAD(JSONObject _userData)
    {
        // With no ad loaded, a tip is shown and the method returns without calling the result
        // callback.
        if (!GlobalAD.IsLoaded())
        {
            GlobalTips.addTipLite(GlobalCSV.Translate("ADNOTipLite"));
            return;
        }
        // This reads pay.productType, so Build must have stored a PayConfig before Do runs.
        Umeng.Analytics.Event("mVide" + pay.productType.ToString());
        // Background music is muted, isVideo is set and a UI-less loading state is shown while the
        // ad plays. The ad's callback undoes the music and isVideo changes.
        GlobalAudio.BGMVolume(0, false);
        GlobalGame.isVideo = true;
        GlobalLoading.Loading(GlobalLoading.LoadingType.NoneUI, string.Empty);
        GlobalAD.Show((success) =>
        {
            GlobalAudio.BGMVolume(1, false);
            GlobalGame.isVideo = false;
            if (success)
            {
                // On success the reward request runs as a coroutine on this component, with the
                // user data serialized to text or sent as an empty string.
                GlobalLoading.Loading(GlobalLoading.LoadingType.WaitThenAnimate, "广告奖励");
                StartCoroutine(WatchAdsRewardModel.Request(pay.productType, _userData != null ? _userData.ToString() : string.Empty));
            }
            else
            {
                GlobalLoading.LoadingHide();
            }
            // The result callback runs for both outcomes, after the loading state has changed.
            if (callBackResult != null)
            {
                callBackResult(success);
            }
        });
    }
    private void ShowPay(JSONObject _userData)
    {
        // The analytics event fires only when a result callback exists, after that callback, for
        // success and failure alike.
        GlobalPay.ShowPay(pay.productType, _userData, success =>
        {
            if (callBackResult != null)
            {
                callBackResult(success);
                Umeng.Analytics.Event("mPay" + pay.productType.ToString());
            }
        });
    }
    void Update()
    {
        if (!GlobalGame.isPlaying) return;
        if (!gameObject.activeInHierarchy) return;
        UpdateUI();
    }
    private void UpdateUI()
    {
        // Only Android changes colour; other platforms keep the look Build gave them.
        if (Application.platform != RuntimePlatform.Android) return;
        var able = GlobalAD.IsLoaded();
        button.GetComponent<Image>().color = !able ? GameConfig.disableBTColor : Color.white;
        videoImage.GetComponent<Image>().color = !able ? GameConfig.disableBTColor : Color.white;
        priceText.color = !able ? GameConfig.disableColor : Color.white;
    }
    public void Build(GameConfig.PayConfig _pay, FreeStatusType _status, Action _callBack)
    {
        status = _status;
        callBackClick = _callBack;
        pay = _pay;
        // The checks run in order. Hide wins first, then cnCheck hides the button on every
        // platform, and only then does the platform choose the look. The iOS and fallback branches
        // are identical.
        if (status == FreeStatusType.Hide)
        {
            gameObject.SetActive(false);
        }
        else
        if (GameConfig.cnCheck)
        {
            gameObject.SetActive(false);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            gameObject.SetActive(true);
            priceText.text = GlobalCSV.Translate("Free");
            payImage.SetActive(false);
            videoImage.SetActive(true);
            // The colours are set right away so the button is correct before the next Update.
            UpdateUI();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            gameObject.SetActive(true);
            priceText.text = _pay.price;
            payImage.SetActive(true);
            videoImage.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            priceText.text = _pay.price;
            payImage.SetActive(true);
            videoImage.SetActive(false);
        }
    }
}
