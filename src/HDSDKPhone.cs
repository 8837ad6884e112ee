/*
 * Handles the phone-number screen. It checks the entered number locally, asks the server whether
 * an account exists for it, and routes to login or signup, storing the number in HDSDK.phoneNumber
 * for those screens. Network failures and server error codes end in a toast that leaves the user
 * here.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Text.RegularExpressions;

public class HDSDKPhone : HDSDKBase
{
    public GameObject nextBT;
    public GameObject nextText;
    public GameObject backBT;
    public GameObject phoneInput;
    public GameObject phoneText;

    void Start()
    {
        nextBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            var phoneNumber = phoneInput.GetComponent<InputField>().text;

            // Accepts exactly 11 digits starting with 1; for example, 13800000000 passes, while
            // 23800000000 and 1380000000 (10 digits) fail.
            Regex RegPhoneNumber = new Regex(@"^1\d{10}$");
            if (!RegPhoneNumber.IsMatch(phoneNumber))
            {
                HDSDK.ShowTipLite(HDSDK.Translate("kPhoneNumberCorrect"));
                return;
            }

            HDSDK.Loading(true);
            HDSDKHttp.GetPhoneExist(phoneNumber, HDSDK.module, delegate (HDSDKHttp.HttpCode _code, JSONObject _json)
            {
                // Cleared before any branch, so the spinner also goes away on error or timeout.
                HDSDK.Loading(false);

                Debug.Log(_code + "\n" + _json);

                if (_code != HDSDKHttp.HttpCode.OK)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate("kNetworkError"));
                    return;
                }

                // The code field is read as a JSON number and cast to ErrorCode, whose name serves
                // as the toast's translation key.
                var errorCode = (HDSDKHttp.ErrorCode)(int)_json.GetField("code").n;
                if (errorCode != HDSDKHttp.ErrorCode.WCodeSuccess)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate(errorCode.ToString()));
                    return;
                }

                HDSDK.phoneNumber = phoneNumber;

                if (_json.GetField("data").GetField("isExist").b)
                {
                    // An existing number already bound to this module cannot be linked to the
                    // guest, so the user stays here with a tip.
                    if (HDSDK.isGuest)
                    {
                        if (_json.GetField("data").GetField("isModuleBound").b)
                        {
                            HDSDK.ShowTipLite(HDSDK.Translate("WCodeAccountAlreadyBoundModule"));
                        }
                        else
                        {
                            HDSDK.ShowUI(HDSDK.UIType.PhoneLogin);
                        }
                    }
                    else
                    {
                        HDSDK.ShowUI(HDSDK.UIType.PhoneLogin);
                    }
                }
                else
                {
                    HDSDK.ShowUI(HDSDK.UIType.PhoneSignup);
                }
            });
        });

        backBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            HDSDK.ShowUI(HDSDK.UIType.Init);
        });

        phoneText.GetComponent<Text>().text = HDSDK.Translate("kPhoneNumber");
        nextText.GetComponent<Text>().text = HDSDK.Translate("kNext");
        phoneInput.GetComponent<InputField>().placeholder.GetComponent<Text>().text = HDSDK.Translate("kPhoneNumberPlease");
    }

    public override void Show()
    {
        base.Show();

        // Cleared on every Show so a number from an earlier visit is not carried over.
        phoneInput.GetComponent<InputField>().text = string.Empty;
    }
}
