/*
 * Builds the share screen. On Start it wires the share, copy and key-info buttons, fills every
 * label with translated text, shows the player's share key, and registers the social platforms to
 * offer. Android gets a shorter platform list than other platforms. Copying puts the key on the
 * clipboard and confirms with a tip.
 */
using UnityEngine;
using Talretor.ShareSDKU;
using UnityEngine.UI;
using Talretor;

public class ShareUI : MonoBehaviour {
	
	public GameObject shareInfoText;

	public GameObject shareKeyMeText;

	public GameObject shareKeyEnterText;

	public GameObject shareKeyMe;
	public GameObject shareKeyMeBT;
	public GameObject shareKeyMeInfo;
	public GameObject shareKeyEnter;

	public GameObject shareBT;
	public GameObject shareBTText;

	public GameObject copyBT;
	public GameObject copyBTText;

	public GameObject checkBT;
	public GameObject checkBTText;

	private void Start() {
		shareBT.GetComponent<Button>().onClick.AddListener(
			delegate() {
				GlobalShare.ShowShare(null);
			});

		copyBT.GetComponent<Button>().onClick.AddListener(
			delegate() {
				GlobalTransport.CopyToClipboard(GlobalConfig.shareKey);
				// The cast to System.Action selects an addTip overload when the callback is null.
				GlobalTips.addTip(GlobalCSV.Translate("CopyEnd"), GlobalCSV.Translate("OK"), (System.Action)null);
			});

		checkBT.GetComponent<Button>().onClick.AddListener(
			delegate() {
			});

		// A plain click and a long touch both open the same key info popup.
		shareKeyMeBT.GetComponent<HDButton>().onClick.AddListener(
			delegate() {
				shareKeyMeInfo.GetComponent<InfoUI>().show();
			});
		shareKeyMeBT.GetComponent<HDButton>().onLongTouch.AddListener(
			delegate() {
				shareKeyMeInfo.GetComponent<InfoUI>().show();
			});

		shareBTText.GetComponent<Text>().text = GlobalCSV.Translate("Share");
		copyBTText.GetComponent<Text>().text = GlobalCSV.Translate("Copy");
		checkBTText.GetComponent<Text>().text = GlobalCSV.Translate("Check");

		// The translated text is a format string, and its placeholder receives the hex form of the
		// Legendary quality colour.
		shareInfoText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("ShareInfo"), GlobalMath.colorHx16(GlobalEvent.colorWithQuality(GlobalConfig.QualityType.Legendary)));
		shareKeyMeText.GetComponent<Text>().text = GlobalCSV.Translate("ShareKeyMe");
		shareKeyEnterText.GetComponent<Text>().text = GlobalCSV.Translate("ShareKeyEnter");

		shareKeyMe.GetComponent<Text>().text = GlobalConfig.shareKey;
		// The popup is given the full game width and a height of 0.
		shareKeyMeInfo.GetComponent<InfoUI>().Build(GlobalConfig.shareKey, new Vector2(GameConfig.width, 0));

		Platform[] platforms;
		// The platform list and its order differ by runtime platform, and the array is passed to
		// GlobalShare as it is.
		if (Application.platform == RuntimePlatform.Android) {
			platforms = new Platform[] { Platform.SINA, Platform.WEIXIN_CIRCLE, Platform.WEIXIN, Platform.FACEBOOK };
		} else {
			platforms = new Platform[] { Platform.SINA, Platform.WEIXIN, Platform.WEIXIN_CIRCLE, Platform.QQ, Platform.QZONE, Platform.FACEBOOK, Platform.TWITTER };
		}
		GlobalShare.SetSharePlatforms(platforms);
	}
}
