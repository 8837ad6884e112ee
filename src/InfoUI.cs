/*
 * Sizes a popup panel around its text, keeps it inside the screen width, and shows it for a
 * limited time. Build sets the text and the panel size. CheckRect reads the panel's current
 * position, so it only gives a useful result once the panel has been placed. show starts a timer
 * that hides the panel, or restarts the timer if one is already running. hide cancels that timer.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class InfoUI : MonoBehaviour
{
	public GameObject strText;
	public GameObject aimImage;

	GlobalTimer showTimer;

	/// <summary>
	/// Holds the text size plus a 40-pixel margin (20 on each side). Build sets it and CheckRect
	/// uses it for the edge tests. For example, 100x30 text gives a 140x70 panel.
	/// </summary>
	public Vector2 size = Vector2.zero;

	// Use this for initialization
	void Start ()
	{
		
	}

	public void Build(string str, Vector2 limitSize, int fontSize = 20)
	{
		strText.GetComponent<Text>().text = str;
		strText.GetComponent<Text>().fontSize = fontSize;
		GlobalStatic.refreshSizeWithLimit(strText.GetComponent<Text>(), limitSize);
		gameObject.GetComponent<RectTransform>().sizeDelta += new Vector2(20, 20);
		this.size = strText.GetComponent<RectTransform>().sizeDelta + new Vector2(40, 40);
		gameObject.GetComponent<RectTransform>().sizeDelta = size;
	}

	public void CheckRect()
	{
		float offsetX = 0;
		// Example: with widthTrue 720, a panel 200 wide and a base x of -300, the left edge is at
		// -400, which is less than -360. So offsetX = 100 + 300 - 360 = 40, which moves the left
		// edge onto -360.
		if (GlobalStatic.positionBase(GetComponent<RectTransform>()).x - size.x / 2 < -GameConfig.widthTrue / 2)
		{
			offsetX = size.x / 2 - GlobalStatic.positionBase(GetComponent<RectTransform>()).x - GameConfig.widthTrue / 2;
		}
		else if (GlobalStatic.positionBase(GetComponent<RectTransform>()).x + size.x / 2 > GameConfig.widthTrue / 2)
		{
			offsetX = GameConfig.widthTrue / 2 - GlobalStatic.positionBase(GetComponent<RectTransform>()).x - size.x / 2;
		}
		if (offsetX != 0)
		{
			GetComponent<RectTransform>().anchoredPosition = new Vector2(GetComponent<RectTransform>().anchoredPosition.x + offsetX, GetComponent<RectTransform>().anchoredPosition.y);
			// The aim image moves by -offsetX relative to the panel, so it still points at the
			// spot the panel was shown for.
			aimImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(-offsetX, aimImage.GetComponent<RectTransform>().anchoredPosition.y);
		}
		else
		{
			aimImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, aimImage.GetComponent<RectTransform>().anchoredPosition.y);
		}
	}

	public void show()
	{
		if (showTimer != null)
		{
			showTimer.Reset();
		}
		else
		{
			gameObject.SetActive(true);
			showTimer = GlobalTimers.AddTimer(
				() =>
				{ 
					gameObject.SetActive(false);
					// Clearing the reference lets the next show create a new timer instead of
					// resetting a finished one.
					showTimer = null;
				}, 1500f, -1, 1);
		}
	}

	public void hide()
	{
		// Removing the pending timer keeps its callback from firing after the panel has already
		// been hidden.
		if (showTimer != null)
		{
			GlobalTimers.RemoveTimer(showTimer);
			showTimer = null;
		}
		gameObject.SetActive(false);
	}
}
