/*
 * Styles a bag button. ChangeIcon shows exactly one of its two icons, and SetButtonEnable sets
 * clickability and the white or dimmed look separately.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;

public class BagButtonUI : MonoBehaviour
{
    public Image btImage;
    public Image iconImage1;
    public Image iconImage2;
    public Button button;

    public void ChangeIcon(bool _icon2)
    {
        iconImage1.gameObject.SetActive(!_icon2);
        iconImage2.gameObject.SetActive(_icon2);
    }

    /// <summary>
    /// _able and _highlight are independent, so a button can look active and still not respond to
    /// clicks.
    /// </summary>
    public void SetButtonEnable(bool _able, bool _highlight)
    {
        button.interactable = _able;
        Color _white = _highlight? Color.white : GameConfig.disableColor;
        btImage.color = _highlight ? Color.white : GameConfig.disableBTColor;
        iconImage1.color = _white;
        iconImage2.color = _white;
    }
}
