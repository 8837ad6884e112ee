/*
 * Shows and hides one persistent loading overlay through static methods, using the object that
 * Awake stored. Loading picks how the overlay looks for each LoadingType. The WaitThenAnimate case
 * arms a timer that Update advances each frame until the animation is revealed. LoadingHide and
 * isLoading act on the same panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobalLoading : MonoBehaviour {

    public GameObject loadingObj;
    public GameObject loadingAnimateObj;
    public Text loadingText;

    private static GameObject loading;
    private static float loadingDurationCurrent;
    private static float loadingDuration = 1f;
    private static bool loadingTimer;


    public enum LoadingType
    {
        NoneUI, WaitThenAnimate, Animate, AnimatePay
    }

	/// <summary>
	/// Every static method reads the stored object, so this must run before any of them is called.
	/// </summary>
	void Awake () {
        loadingObj.SetActive(false);
        loading = this.gameObject;
        DontDestroyOnLoad(this.gameObject);
    }

	void Start () {

    }

    void Update()
    {
        if (loadingTimer == false) return;
        loadingDurationCurrent += Time.deltaTime;
        // With loadingDuration 1, the animation appears once about one second of frame time has
        // built up since WaitThenAnimate was chosen.
        if (loadingDurationCurrent >= loadingDuration)
        {
            loadingAnimateObj.SetActive(true);
            loadingTimer = false;
        }
    }

    // 换层过场: 黑屏渐入后回调 (首次进入时立即黑屏)
    public static void Loading(System.Action _callBack, GlobalConfig.ExchangeLayerType _type) {
        GlobalController.loadUI.Loading(true, _type == GlobalConfig.ExchangeLayerType.First ? 0 : 1, _callBack);
    }

    public static void Loading(LoadingType _type, string _addStr = "") {
        loading.GetComponent<GlobalLoading>().loadingObj.SetActive(true);
        switch (_type)
        {
            case LoadingType.NoneUI:
                loading.GetComponent<GlobalLoading>().loadingAnimateObj.SetActive(false);
                loading.GetComponent<GlobalLoading>().loadingText.text = string.Empty;
                loadingTimer = false;

                break;
            case LoadingType.WaitThenAnimate:
                loading.GetComponent<GlobalLoading>().loadingAnimateObj.SetActive(false);
                loading.GetComponent<GlobalLoading>().loadingText.text = GlobalCSV.Translate("LoadingAnimate");
                loadingTimer = true;
                // Restarts the count, so choosing WaitThenAnimate again gives a full second's
                // wait.
                loadingDurationCurrent = 0;

                break;
            case LoadingType.Animate:
                loading.GetComponent<GlobalLoading>().loadingAnimateObj.SetActive(true);
                loading.GetComponent<GlobalLoading>().loadingText.text = GlobalCSV.Translate("LoadingAnimate");
                loadingTimer = false;
                break;

            case LoadingType.AnimatePay:
                loading.GetComponent<GlobalLoading>().loadingAnimateObj.SetActive(true);
                loading.GetComponent<GlobalLoading>().loadingText.text = GlobalCSV.Translate("LoadingAnimatePay");
                loadingTimer = false;
                break;
        }
        // Runs for every type, so the text always ends with a newline followed by _addStr; for
        // NoneUI that is the whole text.
        loading.GetComponent<GlobalLoading>().loadingText.text += "\n" + _addStr;
    }

    public static void LoadingHide () {
        loading.GetComponent<GlobalLoading>().loadingObj.SetActive(false);
        loading.GetComponent<GlobalLoading>().loadingAnimateObj.SetActive(false);
        // Stopping the timer keeps a pending WaitThenAnimate from showing the animation after the
        // overlay is hidden.
        loadingTimer = false;
    }

    public static bool isLoading() {
        return loading.GetComponent<GlobalLoading>().loadingObj.activeSelf;
    }

}
