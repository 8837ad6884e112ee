/*
 * Shows a full-screen overlay. The one-argument Loading sets it to black or transparent at once,
 * and C# picks that overload when no other arguments are given. The other overload uses DOTween to
 * fade from clear to black, or from black to clear. After the clear fade it deactivates the
 * overlay, then runs the callback.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LoadUI : MonoBehaviour
{
	public GameObject load;

	// Use this for initialization
	void Start ()
	{
		
	}

	public void Loading(bool _show)
	{
		load.SetActive(true);
		if (_show)
		{
			load.GetComponent<Image>().color = Color.black;
		}
		else
		{
			load.GetComponent<Image>().color = Color.clear;
		}
	}

	public void Loading(bool l, float duration = 1, Action callback = null)
	{
		load.SetActive(true);
		if (l)
		{
			load.GetComponent<Image>().color = Color.clear;
			load.GetComponent<Image>().DOColor(Color.black, duration)
				.OnComplete(
					() =>
					{
						if (callback != null)
						{
							callback();
						}
					});
		}
		else
		{
			load.GetComponent<Image>().color = Color.black;
			load.GetComponent<Image>().DOColor(Color.clear, duration)
				.OnComplete(
					() =>
					{
						load.SetActive(false);
						if (callback != null)
						{
							callback();
						}
					});
		}
	}
}
