/*
 * Extension and helper methods used across the UI. positionBase sums local positions up the
 * RectTransform chain. refreshSizeWithLimit sizes a Text to a fixed box, a height or a width.
 * startAnimation starts a named Spine animation on either skeleton component. Two helpers schedule
 * or clear local notifications through static methods on the current Android activity.
 */
using UnityEngine;
using Spine;
using Spine.Unity;
using UnityEngine.UI;

public static class GlobalStatic
{

    /// <summary>
    /// Adds this localPosition to every ancestor's, recursing until the root or a parent without a
    /// RectTransform, where it logs an error and stops. Example: child (10,0,0) under parent
    /// (100,50,0) under a root at origin gives (110,50,0). Scale and rotation of the parents are
    /// not applied.
    /// </summary>
    public static Vector3 positionBase(this RectTransform t)
    {
        if (t.parent == null)
        {
            return t.localPosition;
        }
        else if (t.parent.GetComponent<RectTransform>() == null)
        {
            Debug.LogError("无recttransform属性");
            return t.localPosition;
        }
        else
            return t.localPosition + positionBase(t.parent.GetComponent<RectTransform>());
    }


    /// <summary>
    /// Three cases: both limits non-zero fixes the box; only y picks a width for that height; only
    /// x lets the height follow the wrapped text. Both zero leaves the size as it is.
    /// </summary>
    public static void refreshSizeWithLimit(this Text text, Vector2 limit)
    {
        if (limit.x != 0 && limit.y != 0)
        {
            text.rectTransform.sizeDelta = limit;
        }
        else if (limit.y != 0)
        {
            // The text is emptied for a moment so that preferredHeight gives one line's height. n
            // is how many lines fit in limit.y. The full text's width is then split across those n
            // lines. Example: a line height of 20 and limit.y 70 give n = 4, so a preferred width
            // of 800 becomes 200 by 70.
            string s = text.text;
            text.text = string.Empty;
            float h = text.preferredHeight;
            int n = Mathf.CeilToInt(limit.y / h);
            text.text = s;
            text.rectTransform.sizeDelta = new Vector2(text.preferredWidth / n, limit.y);
        }
        else if (limit.x != 0)
        {
            // The width is set first because the wrapped preferredHeight depends on the current
            // rect width.
            text.rectTransform.sizeDelta = new Vector2(limit.x, text.rectTransform.sizeDelta.y);
            text.rectTransform.sizeDelta = new Vector2(limit.x, text.preferredHeight);
        }

    }

    

    /// <summary>
    /// Both skeleton components are handled if present. callBack is attached only on the
    /// SkeletonGraphic path.
    /// </summary>
    public static void startAnimation(this GameObject g, string n, float timeScale = 1, System.Action callBack = null)
    {
        if (g.GetComponent<SkeletonAnimation>() != null)
        {
            g.GetComponent<SkeletonAnimation>().AnimationName = n;
            g.GetComponent<SkeletonAnimation>().timeScale = timeScale;
        }
        if (g.GetComponent<SkeletonGraphic>() != null)
        {
            g.GetComponent<SkeletonGraphic>().startingAnimation = n;
            g.GetComponent<SkeletonGraphic>().timeScale = timeScale;
            // Plays on track 0 and keeps the component's own startingLoop setting. The returned
            // entry carries the Complete hook.
            TrackEntry entry = g.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, n, g.GetComponent<SkeletonGraphic>().startingLoop);
            if (callBack != null)
            {
                entry.Complete += (t) => callBack();
            }
        }
    }

    /// <summary>
    /// Android only. The delay goes to the activity in seconds, so min 5 becomes 300.
    /// </summary>
    public static void NotificationMessage(string message, int min, bool isRepeatDay = false)
    {
        Debug.Log("NotificationMessage");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.CallStatic("addLocalNotication", jo, message, min * 60);
    }


    /// <summary>
    /// Android only: asks the current activity's clearLocalNotication to remove the scheduled
    /// notifications.
    /// </summary>
    public static void CleanNotification()
    {
        Debug.Log("CleanNotification");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.CallStatic("clearLocalNotication", jo, "");
    }
}
