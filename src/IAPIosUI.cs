/*
 * A small panel with two ways to close it, a key check and a copy button. The check passes the
 * typed text to GlobalGame.checkAndroidIAP, shows a tip when the check fails, and always clears
 * the field afterwards. The copy button puts a newline-separated summary of the player's account
 * values on the clipboard and confirms with a short tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPIosUI: MonoBehaviour
{
    public GameObject cancelBT;
    public GameObject maskcancelBT;
    public GameObject shareKeyEnter;
    public GameObject checkBT;
    public GameObject copyBT;

    // Use this for initialization
	void Start () {
		
		cancelBT.GetComponent<Button> ().onClick.AddListener (delegate () {

            this.gameObject.SetActive(false);
        });
        maskcancelBT.GetComponent<Button> ().onClick.AddListener (delegate () {

            this.gameObject.SetActive(false);
        });
        checkBT.GetComponent<Button>().onClick.AddListener(delegate () {
            // The success branch is empty, so whatever a valid key does happens inside
            // checkAndroidIAP.
            if (GlobalGame.checkAndroidIAP(this.shareKeyEnter.GetComponent<InputField>().text))
            {
            }
            else
            {
                GlobalTips.addTip("密码无效", GlobalCSV.Translate("OK"));
            }

            // The field is cleared after both outcomes.
            this.shareKeyEnter.GetComponent<InputField>().text = string.Empty;
        });
		
        copyBT.GetComponent<Button>().onClick.AddListener(delegate() {
            // Lines in order: udid, double-diamond count, total cores (owned plus opened), death
            // value, and the gift flag written as 1 or 0.
            GlobalTransport.CopyToClipboard(GameConfig.udid
                + "\n" + GlobalData.user.DoubleDiamond.ToString()
                + "\n" + (GlobalData.user.CoreCount + GlobalData.user.CoreOpened).ToString()
                + "\n" + GlobalData.user.Death
                + "\n" + (GlobalData.user.Gift ? "1" : "0"));
            
            GlobalTips.addTipLite(GlobalCSV.Translate("CopyEnd"));

        });
	}
}
