using DG.Tweening;
using UnityEngine;

public partial class GlobalGame : MonoBehaviour
{
    // A new core: its event and panel count it, and with effects on it flies from posUI to its event
    public static void AddCore(Vector3 posUI)
    {
        GlobalController.coreOpenUI.UpdateCoreText();
        GlobalController.eventsUI.RefreshCore(true);
        if (!GlobalPrefs.Effect()) {
            return;
        }
        GameObject core = UnityEngine.Object.Instantiate(GlobalResources.resourceForKey("Prefabs/core")) as GameObject;
        GlobalController.exchangeSpriteToUI(core);
        core.transform.localPosition = posUI;
        core.GetComponent<RectTransform>().DOAnchorPos(GlobalController.eventsUI.pickCorePos(), 0.5f).SetEase(Ease.InQuad).OnComplete(() =>
        {
            UnityEngine.Object.Destroy(core);
            GlobalController.eventsUI.coreEvent.GetComponent<EventUI>().Shake();
        });
    }

    // A support key that would restore Android purchases: nothing bought is granted here
    public static bool checkAndroidIAP(string key)
    {
        return false;
    }
}
