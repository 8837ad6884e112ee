/*
 * A tip with one button. Show stores the callback, sets the texts and sizes the box to fit the
 * text. The button runs that callback but does not hide the tip; Hide closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HDSDKTip : MonoBehaviour
{
    public RectTransform content;
    public Text contentText;
    public Text btText;
    public Button button;

    System.Action callBack;

    void Start()
    {
        button.onClick.AddListener(delegate ()
        {
            if (callBack != null)
            {
                callBack();
            }
        });
    }

    public void Show(string _context, string _btString, System.Action _callBack)
    {
        callBack = _callBack;
        contentText.text = _context;
        btText.text = _btString;
        // Width is capped at 440 and the box adds 60 by 150, so a 300 by 40 text gives a 360 by
        // 190 box.
        contentText.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Min(contentText.preferredWidth, 440), contentText.preferredHeight);
        content.sizeDelta = contentText.GetComponent<RectTransform>().sizeDelta + new Vector2(60, 150);
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
