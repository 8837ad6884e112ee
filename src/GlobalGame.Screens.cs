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

    // An items' buff in percent as the user holds it (raised by the bought BuffItem; without that raise when _withBuffItem is false)
    public static int valueIntWithBuffItem(GlobalConfig.ItemBuffType type, bool _withBuffItem = true)
    {
        int value = 0;
        switch (type) {
            case GlobalConfig.ItemBuffType.AttackAll:
                value = GlobalData.user.BuffAttack;
                break;
            case GlobalConfig.ItemBuffType.GoldOutput:
                value = GlobalData.user.BuffGold;
                break;
            case GlobalConfig.ItemBuffType.DiamondOutput:
                value = GlobalData.user.BuffDiamond;
                break;
            case GlobalConfig.ItemBuffType.Lucky:
                value = GlobalData.user.BuffLucky;
                break;
        }
        return _withBuffItem ? value : value * 100 / (100 + GlobalData.user.BuffItem);
    }

    public static float valueWithBuffItem(GlobalConfig.ItemBuffType type)
    {
        return 1 + valueIntWithBuffItem(type) / 100f;
    }

    // A support key that would restore Android purchases: nothing bought is granted here
    public static bool checkAndroidIAP(string key)
    {
        return false;
    }
}
