/*
 * Runs phone registration for the number in HDSDK.phoneNumber, following the same steps as the
 * reset screen but with the register purpose. The code button asks for a verification code and, on
 * success, starts a 60-second cooldown that Update shows on the code label. The sign-up button
 * checks the code and password locally and posts them with PostSignup. On success it passes the
 * returned user id and token to HDSDK.Invoke. HTTP failures and server error codes become
 * translated tips. Back returns to the phone screen, and Show clears the fields and masking on
 * each opening.
 */
using UnityEngine;
using UnityEngine.UI;

public class HDSDKPhoneSignup : HDSDKBase
{
    public GameObject phoneSignupText;
    public GameObject phoneText;
    public GameObject codeText;
    public GameObject codeBT;
    public GameObject codeInput;
    public GameObject passwordInput;
    public GameObject backBT;
    public GameObject signupBT;
    public GameObject signupText;

    /// <summary>
    /// Seconds left before another code may be requested; it only matters while codeAble is false.
    /// </summary>
    float codeDuration;

    public Button eyeBT;

    public GameObject eye;
    public GameObject eyeClose;

    bool isEye;
    bool codeAble = true;

    void Start()
    {
        backBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            HDSDK.ShowUI(HDSDK.UIType.Phone);
        });
        signupBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            if (codeInput.GetComponent<InputField>().text == null || codeInput.GetComponent<InputField>().text == string.Empty)
            {
                HDSDK.ShowTipLite(HDSDK.Translate("kCodePlease"));
                return;
            }
            int _codeInt = 0;
            // TryParse leaves _codeInt at 0 when the text is not a whole number, such as '12a4',
            // and that 0 is posted.
            int.TryParse(codeInput.GetComponent<InputField>().text, out _codeInt);
            if (passwordInput.GetComponent<InputField>().text == null || passwordInput.GetComponent<InputField>().text == string.Empty)
            {
                HDSDK.ShowTipLite(HDSDK.Translate("kPasswordPlease"));
                return;
            }
            // At least 6 characters are needed, so a 5-character password stops here with a tip.
            if (passwordInput.GetComponent<InputField>().text.Length < 6)
            {
                HDSDK.ShowTipLite(HDSDK.Translate("WCodePasswordLengthNotEnough"));
                return;
            }
            HDSDK.Loading(true);
            HDSDKHttp.PostSignup(HDSDK.phoneNumber, _codeInt, passwordInput.GetComponent<InputField>().text, (HDSDKHttp.HttpCode _code, JSONObject _json) =>
            {
                // Loading is cleared before any check, so each return below leaves the screen
                // usable.
                HDSDK.Loading(false);
                Debug.Log(_code.ToString());
                if (_code != HDSDKHttp.HttpCode.OK)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate("kNetworkError"));
                    return;
                }
                // The code field is read through n and cast to ErrorCode.
                HDSDKHttp.ErrorCode _ec = (HDSDKHttp.ErrorCode)(int)_json.GetField("code").n;
                if (_ec != HDSDKHttp.ErrorCode.WCodeSuccess)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate(_ec.ToString()));
                    return;
                }
                // user_id is cast to uint and passed to HDSDK.Invoke together with the token
                // string.
                HDSDK.Invoke(false, (uint)_json.GetField("data").GetField("user_id").n, _json.GetField("data").GetField("token").str);
            });
        });
        codeBT.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // Blocks repeat requests during the cooldown. Only a successful send sets the
            // cooldown, so an error allows an immediate retry.
            if (!codeAble) return;
            HDSDK.Loading(true);
            HDSDKHttp.PostVerifyCode(HDSDK.phoneNumber, "register", (HDSDKHttp.HttpCode _code, JSONObject _json) =>
            {
                HDSDK.Loading(false);
                Debug.Log(_code + "\n" + _json);
                if (_code != HDSDKHttp.HttpCode.OK)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate("kNetworkError"));
                    return;
                }
                HDSDKHttp.ErrorCode _ec = (HDSDKHttp.ErrorCode)(int)_json.GetField("code").n;
                if (_ec != HDSDKHttp.ErrorCode.WCodeSuccess)
                {
                    HDSDK.ShowTipLite(HDSDK.Translate(_ec.ToString()));
                    return;
                }
                HDSDK.ShowTipLite(HDSDK.Translate("kCodeSend"));
                codeAble = false;
                // Starts the countdown that Update lowers by frame time.
                codeDuration = 60;
            });
        });

        eyeBT.onClick.AddListener(delegate ()
        {
            isEye = !isEye;
            passwordInput.GetComponent<InputField>().contentType = isEye ? InputField.ContentType.Standard : InputField.ContentType.Password;
            passwordInput.GetComponent<InputField>().ForceLabelUpdate();
            eye.SetActive(isEye);
            eyeClose.SetActive(!isEye);
        });

        codeInput.GetComponent<InputField>().placeholder.GetComponent<Text>().text = HDSDK.Translate("kCodePlease");
        passwordInput.GetComponent<InputField>().placeholder.GetComponent<Text>().text = HDSDK.Translate("kPasswordPlease");
        phoneSignupText.GetComponent<Text>().text = HDSDK.Translate("kSignupPhone");
    }

    private void Update()
    {
        if (codeAble) return;
        codeDuration -= Time.deltaTime;
        // When the countdown reaches zero, the button works again and the label returns to its
        // plain text.
        if (codeDuration <= 0)
        {
            codeAble = true;
            codeText.GetComponent<Text>().text = HDSDK.Translate("kCode");
        }
        else
        {
            // Whole seconds by truncation, so with 0.4 seconds left the label shows 0 for that
            // frame.
            codeText.GetComponent<Text>().text = !codeAble ?
                string.Format(HDSDK.Translate("kCodeWait"), (int)codeDuration) : HDSDK.Translate("kCode");
        }
    }

    public override void Show()
    {
        base.Show();
        signupText.GetComponent<Text>().text = HDSDK.Translate(HDSDK.isGuest ? "kSignupLink" : "kSignup");
        // Rebuilds the code label from the remaining cooldown, which is kept when the screen is
        // left and reopened.
        codeText.GetComponent<Text>().text = !codeAble ?
                string.Format(HDSDK.Translate("kCodeWait"), (int)codeDuration) : HDSDK.Translate("kCode");
        phoneText.GetComponent<Text>().text = string.Format(HDSDK.Translate("kPhoneNumber:"), HDSDK.phoneNumber);
        passwordInput.GetComponent<InputField>().text = string.Empty;
        codeInput.GetComponent<InputField>().text = string.Empty;
        isEye = false;
        passwordInput.GetComponent<InputField>().contentType = InputField.ContentType.Password;
        eye.SetActive(isEye);
        eyeClose.SetActive(!isEye);
    }
}
