/*
 * Enables or disables a tab button and tints its icon to match the button's normal or disabled
 * colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabButtonUI : MonoBehaviour
{
    public GameObject iconImage;

	void Start()
    {
	
	}

    public void SetButtonEnable(bool _able)
    {
        GetComponent<Button>().interactable = _able;
        iconImage.GetComponent<Image>().color = _able ? GetComponent<Button>().colors.normalColor : GetComponent<Button>().colors.disabledColor;
    }
}
