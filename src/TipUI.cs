/*
 * A modal tip configured by chained calls. Build sets the title, content and button text, sizes
 * the panel to the content, and hides the return button. Do wires the main button, Close shows the
 * return button and wires it and the mask, and DisableMask makes the mask non-interactive. Each
 * method returns this so calls can chain. The handlers remove the tip through
 * GlobalTips.removeTip, except Do's handler when a callback is given with _autoClose false.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipUI : MonoBehaviour
{
    public GameObject returnButton;
    public GameObject maskReturnButton;

    public GameObject button;
    public GameObject buttonText;
    public GameObject titleText;
    public GameObject contentText;

    public GameObject main;

    void Start()
    {

    }

    public TipUI Build(string title, string content, string buttonString)
    {
        contentText.GetComponent<Text>().text = content;
        titleText.GetComponent<Text>().text = title;

        GlobalStatic.refreshSizeWithLimit(contentText.GetComponent<Text>(), new Vector2(contentText.GetComponent<RectTransform>().sizeDelta.x, 0));
        // The content height is at least 160, and the panel is the content height plus 240.
        // Example: text that needs 100 gets 160, so the panel is 400.
        contentText.GetComponent<RectTransform>().sizeDelta = new Vector2(contentText.GetComponent<RectTransform>().sizeDelta.x, Mathf.Max(160, contentText.GetComponent<RectTransform>().sizeDelta.y));
        main.GetComponent<RectTransform>().sizeDelta = new Vector2(main.GetComponent<RectTransform>().sizeDelta.x, 240 + contentText.GetComponent<RectTransform>().sizeDelta.y);
        buttonText.GetComponent<Text>().text = buttonString;

        returnButton.SetActive(false);

        return this;
    }

    /// <summary>
    /// Listeners accumulate, so calling Do twice registers both handlers. With no callback, the
    /// button only removes the tip.
    /// </summary>
    public TipUI Do(System.Action _callBack, bool _autoClose = true)
    {
        button.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            if (_callBack != null)
            {
                if (_autoClose)
                    GlobalTips.removeTip(this);
                _callBack();
            }
            else
            {
                GlobalTips.removeTip(this);
            }
        });

        return this;
    }

    /// <summary>
    /// The return button and the mask behave the same: each removes the tip first, then runs the
    /// callback if one was given.
    /// </summary>
    public TipUI Close(System.Action _callBack = null)
    {
        returnButton.SetActive(true);

        returnButton.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            if (_callBack != null)
            {
                GlobalTips.removeTip(this);
                _callBack();
            }
            else
            {
                GlobalTips.removeTip(this);
            }
        });

        maskReturnButton.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            if (_callBack != null)
            {
                GlobalTips.removeTip(this);
                _callBack();
            }
            else
            {
                GlobalTips.removeTip(this);
            }
        });

        return this;
    }

    public TipUI DisableMask()
    {
        maskReturnButton.GetComponent<Button>().interactable = false;
        return this;
    }
}
