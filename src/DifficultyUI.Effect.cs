/*
 * Places the marker on the player's difficulty once, then fades it from white to clear over a
 * second unless EffectTweener is still set.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class DifficultyUI : MonoBehaviour
{
    // Marks the player's difficulty once the list is laid out, and blinks
    public void UpdateEffect()
    {
        if (!effectInit)
        {
            effectInit = true;
            // Min clamps a difficulty beyond the list to its last entry.
            effectImage.transform.position = difficultyList[Mathf.Min(GlobalData.user.Difficulty, difficultyList.Count - 1)].transform.position;
        }
        if (EffectTweener != null) return;
        effectImage.GetComponent<Image>().color = Color.white;
        EffectTweener = effectImage.GetComponent<Image>().DOColor(new Color(1, 1, 1, 0), 1f).OnComplete(EffectCallBack);
    }
}
