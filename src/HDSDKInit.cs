/*
 * Controls the first screen: the phone button moves to the Phone screen, and the guest button ends
 * the flow at once through HDSDK.Invoke with guest true, ID 0 and no token. Start sets the fixed
 * labels once. Whenever the session is a guest one, Show relabels the phone option for linking and
 * shows the guest ID along with a warning tip.
 */
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf;

public class HDSDKInit : HDSDKBase
{
    public GameObject logoText;
    public GameObject phoneText;
    public GameObject guestText;

    public GameObject phoneBT;
    public GameObject guestBT;

    public Text guestIDText;

    void Start()
    {
        phoneBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            HDSDK.ShowUI(HDSDK.UIType.Phone);
        });

        guestBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            HDSDK.Invoke(true, 0, null);
        });

        logoText.GetComponent<Text>().text = HDSDK.Translate("kBrarano");

        guestText.GetComponent<Text>().text = HDSDK.Translate("kGuest");
    }

    public override void Show()
    {
        base.Show();

        phoneText.GetComponent<Text>().text = HDSDK.Translate(!HDSDK.isGuest ? "kPhone" : "kPhoneLink");

        guestIDText.gameObject.SetActive(HDSDK.isGuest);

        if (HDSDK.isGuest)
        {
            guestIDText.text = HDSDK.Translate("kGuestID") + HDSDK.accountID;

            HDSDK.ShowTip(HDSDK.Translate("kGuestTip"), HDSDK.Translate("kOK"), delegate ()
            {
                HDSDK.HideTip();
            });
        }
    }
}
