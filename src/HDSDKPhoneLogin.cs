/*
 * Runs the password login for the number held in HDSDK.phoneNumber. The login button posts the
 * number and the password and, on success, hands the returned user id and token to HDSDK.Invoke.
 * HTTP failures and server error codes show as translated tips. Back returns to the phone screen,
 * the forgot link opens the reset screen, and Show resets the field and masking on each opening.
 */
using UnityEngine;
using UnityEngine.UI;

public class HDSDKPhoneLogin : HDSDKBase
{
    public GameObject phoneText;
    public GameObject loginPhoneText;
    public GameObject passwordInput;
    public GameObject loginText;
    public GameObject loginBT;
    public GameObject backBT;
    public GameObject fogetText;
    public GameObject fogetBT;

    public Button eyeBT;

    public GameObject eye;
    public GameObject eyeClose;

    bool isEye;

    void Start()
    {
        backBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            HDSDK.ShowUI(HDSDK.UIType.Phone);
        });
        loginBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // Only an empty password is checked here; unlike the signup and reset screens, there
            // is no minimum length.
            if (passwordInput.GetComponent<InputField>().text == null || passwordInput.GetComponent<InputField>().text == string.Empty)
            {
                HDSDK.ShowTipLite(HDSDK.Translate("kPasswordPlease"));
                return;
            }
            HDSDK.Loading(true);
            HDSDKHttp.PostLogin(HDSDK.phoneNumber, passwordInput.GetComponent<InputField>().text, (HDSDKHttp.HttpCode _code, JSONObject _json) =>
            {
                HDSDK.Loading(false);
                Debug.Log(_code.ToString());
                if (_code != HDSDKHttp.HttpCode.OK)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate("kNetworkError"));
                    return;
                }
                // The code field is read through n and cast to ErrorCode; any value other than
                // success is shown by translating its enum name.
                HDSDKHttp.ErrorCode _ec = (HDSDKHttp.ErrorCode)(int)_json.GetField("code").n;
                if (_ec != HDSDKHttp.ErrorCode.WCodeSuccess)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate(_ec.ToString()));
                    return;
                }
                HDSDK.Invoke(false, (uint)_json.GetField("data").GetField("user_id").n, _json.GetField("data").GetField("token").str);
            });
        });
        fogetBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            HDSDK.ShowUI(HDSDK.UIType.PhoneForget);
        });

        // Switches between plain and masked text; ForceLabelUpdate redraws the field so the change
        // shows without further typing.
        eyeBT.onClick.AddListener(delegate ()
        {
            isEye = !isEye;
            passwordInput.GetComponent<InputField>().contentType = isEye ? InputField.ContentType.Standard : InputField.ContentType.Password;
            passwordInput.GetComponent<InputField>().ForceLabelUpdate();
            eye.SetActive(isEye);
            eyeClose.SetActive(!isEye);
        });

        passwordInput.GetComponent<InputField>().placeholder.GetComponent<Text>().text = HDSDK.Translate("kPasswordPlease");
        fogetText.GetComponent<Text>().text = HDSDK.Translate("kFoget");
    }

    public override void Show()
    {
        base.Show();
        // Both headings use their Link keys when HDSDK.isGuest is set.
        loginText.GetComponent<Text>().text = HDSDK.Translate(HDSDK.isGuest ? "kLoginLink" : "kLogin");
        loginPhoneText.GetComponent<Text>().text = HDSDK.Translate(HDSDK.isGuest ? "kLoginPhoneLink" : "kLoginPhone");
        phoneText.GetComponent<Text>().text = string.Format(HDSDK.Translate("kPhoneNumber:"), HDSDK.phoneNumber);
        passwordInput.GetComponent<InputField>().text = string.Empty;
        // Every opening starts masked, whatever the eye state was when the screen was left.
        isEye = false;
        passwordInput.GetComponent<InputField>().contentType = InputField.ContentType.Password;
        eye.SetActive(isEye);
        eyeClose.SetActive(!isEye);
    }
}
