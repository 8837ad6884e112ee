/*
 * Runs the account settings panel. Start wires its buttons and fills its translated labels once,
 * and Show reopens the panel with an empty gift field. The account button depends on guest state:
 * a guest restarts at once, while a signed-in player first sees a confirmation whose OK clears the
 * stored account and then restarts. The gift controls are hidden on iPhone builds unless the game
 * is flagged for sale.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;

public class AccountUI : MonoBehaviour
{
    public Button closeBT;
    public Button maskBT;
    public Text titleText;
    public Button accountBT;
    public Text accountText;

    public Button giftBT;
    public Text giftText;
    public InputField giftInput;

    public Text accountIDText;
    
    void Start()
    {
        // The close button and the backdrop mask both only hide the panel.
        closeBT.onClick.AddListener(delegate ()
        {
            gameObject.SetActive(false);
        });
        maskBT.onClick.AddListener(delegate ()
        {
            gameObject.SetActive(false);
        });
        titleText.text = GlobalCSV.Translate("SettingAccount");

        accountBT.onClick.AddListener(delegate ()
        {
            if(GlobalPrefs.IsGuest())
            {
                GlobalGame.RestartGame();
            }
            else
            {
                GlobalTips.addTip(GlobalCSV.Translate("AccountExchangeTip"), GlobalCSV.Translate("OK"), delegate ()
                {
                    if (!GlobalPrefs.IsGuest())
                    {
                        GlobalPrefs.ClearAccount();
                    }
                    GlobalGame.RestartGame();
                }).Close();
            }
        });
        // This is set once in Start, so the label keeps the guest state the panel had when it
        // first started.
        accountText.text = GlobalPrefs.IsGuest() ? GlobalCSV.Translate("AccountLink") : GlobalCSV.Translate("AccountExchange");

        giftBT.onClick.AddListener(delegate ()
        {
            // An empty gift code gets a translated tip and stops here.
            if(giftInput.text == null || giftInput.text == string.Empty)
            {
                GlobalTips.addTipLite(GlobalCSV.Translate("AccountGiftTip"));
                return;
            }
        });
        giftText.text = GlobalCSV.Translate("AccountGift");
        giftInput.placeholder.GetComponent<Text>().text = GlobalCSV.Translate("AccountGiftTip");

        // The translated template is picked by guest state and formatted with the stored account
        // value.
        accountIDText.text = string.Format(GlobalCSV.Translate(GlobalPrefs.IsGuest() ? "GuestID" : "AccountID"), GlobalPrefs.Account());

        // True on every platform except iPhone, where it follows GlobalGame.IsForSale.
        bool isSale = Application.platform != RuntimePlatform.IPhonePlayer || GlobalGame.IsForSale;
        giftBT.gameObject.SetActive(isSale);
        giftInput.gameObject.SetActive(isSale);
    }

    public void Show()
    {
        gameObject.SetActive(true);
        giftInput.text = string.Empty;
    }
}
