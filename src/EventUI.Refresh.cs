/*
 * Keeps one event button in step with the player's data: Refresh derives a count for its type,
 * writes it to the badge, and either shows the button or closes it; pickAnimation flies a picked
 * object to the button, destroys it and shakes the icon through Shake.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class EventUI : MonoBehaviour
{
    // Shows the event with its count; an emptied one closes (at once when isFirst)
    public void Refresh(bool isFirst = false)
    {
        int count = 0;
        switch (type)
        {
            case EventType.Miner:
                count = GlobalData.minersNone.Count;
                break;
            case EventType.Chest:
                count = GlobalData.chestsList.Count;
                break;
            case EventType.Cave:
                count = GlobalData.user.Event;
                break;
            case EventType.Core:
                count = GlobalData.user.CoreCount;
                break;
            case EventType.Daily:
                count = GlobalGame.isDailyAbled() ? 1 : 0;
                break;
            case EventType.Gift:
                // Gift counts 1 only past giftActiveLayer floors in all, while sales are on and
                // GlobalPrefs.ShowGiftPoint also holds.
                count = GlobalData.user.LayerAll() > GameConfig.giftActiveLayer && GlobalGame.IsForSale && GlobalPrefs.ShowGiftPoint() ? 1 : 0;
                break;
        }
        countText.GetComponent<Text>().text = count.ToString();
        countImage.SetActive(count > 0);
        // daily and gift stay as the ways to their panels; their count is a dot
        if (count > 0 || type == EventType.Daily || type == EventType.Gift)
        {
            gameObject.SetActive(true);
            transform.localScale = Vector3.one;
        }
        else if (isFirst)
        {
            Close();
        }
        else
        {
            // An emptied button shrinks to nothing in 0.2 seconds before Close.
            transform.DOScale(Vector3.zero, 0.2f).OnComplete(Close);
        }
    }

    public void Shake()
    {
        // While iconTweener is set, a further Shake does nothing.
        if (iconTweener) return;
        iconTweener = true;
        iconImage.transform.DOPunchScale(new Vector3(0.3f, 0.3f, 0), 0.5f, 10, 1).OnComplete(ShakeCallback);
    }

    // The picked object flies to this event
    public void pickAnimation(GameObject g, Vector2 pos)
    {
        g.GetComponent<RectTransform>().DOAnchorPos(pos, 0.5f).SetEase(Ease.InQuad).OnComplete(() =>
        {
            // Destroyed first, so the object is gone when the shake begins.
            Destroy(g);
            Shake();
        });
    }
}
