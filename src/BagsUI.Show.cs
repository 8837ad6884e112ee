/*
 * Slides the bags' content up from one panel height below, or back down, in 0.2 seconds;
 * hideFinished runs only after the downward slide ends.
 */
using DG.Tweening;
using UnityEngine;

public partial class BagsUI : MonoBehaviour {
    // Slides the bags up on the current page, or down and away
    public void ShowMinersUI(bool show) {
        var rt = content.GetComponent<RectTransform>();
        if (show) {
            gameObject.SetActive(true);
            GlobalController.mainUI.redDot.SetActive(false);
            setPage(true);
            // Reset first so every opening rises from below.
            rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, -rt.sizeDelta.y);
            rt.DOAnchorPos(new Vector2(rt.anchoredPosition.x, 0), 0.2f);
        }
        else {
            rt.DOAnchorPos(new Vector2(rt.anchoredPosition.x, -rt.sizeDelta.y), 0.2f).OnComplete(hideFinished);
        }
    }
}
