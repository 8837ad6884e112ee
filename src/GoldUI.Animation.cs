/*
 * Shows floating gold and diamond feedback. animationCountText makes a "+value" label that rises
 * 100 units over one second while fading to the A color, and buildIconAnimation flies a given
 * object to the gold or diamond icon, which then shakes. Both objects leave through recycle, which
 * despawns to the pool or destroys according to GameConfig.usePool, so they should come from the
 * same source. Each shake is skipped while its flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class GoldUI : MonoBehaviour
{
    // "+value" rises from posUI and fades
    public void animationCountText(ValuePower _value, Vector3 _posUI, Get _isGold, TextSize _size, Parent _parent)
    {
        var g = GameConfig.usePool ? GlobalPool.objectWithType(GlobalPool.PrefabPoolType.goldText) : Instantiate(GlobalResources.resourceForKey("Prefabs/goldText") as GameObject);
        g.transform.SetParent(_parent == Parent.GoldUI ? transform : GlobalController.animationCanvas.transform);
        g.transform.localScale = _size == TextSize.Big ? new Vector3(1.5f, 1.5f, 1) : Vector3.one;
        g.GetComponent<RectTransform>().anchoredPosition3D = _posUI;
        var text = g.GetComponent<Text>();
        // Gold is formatted through ValuePower, while diamonds pass the raw value to
        // GlobalGame.diamondCountToString.
        text.text = "+" + (_isGold == Get.Gold ? _value.ValuePowerToString() : GlobalGame.diamondCountToString(_value.value));
        text.color = _isGold == Get.Gold ? goldColor : diamondColor;
        g.GetComponent<RectTransform>().DOAnchorPos(new Vector2(_posUI.x, _posUI.y + 100), 1f);
        text.DOColor(_isGold == Get.Gold ? goldColorA : diamondColorA, 1f).OnComplete(() => recycle(g));
    }

    // An icon flies from posUI to the gold or diamond icon, which then shakes
    public void buildIconAnimation(GameObject g, Vector3 posUI, Get _isGold, Parent _parent)
    {
        var icon = _isGold == Get.Gold ? goldIcon : diamondIcon;
        g.transform.SetParent(_parent == Parent.GoldUI ? transform : GlobalController.animationCanvas.transform);
        g.transform.localPosition = posUI;
        g.GetComponent<Image>().sprite = icon.GetComponent<Image>().sprite;
        // The start is a local position under the chosen parent, but the target is the icon's
        // world position, so the flight uses DOMove.
        g.transform.DOMove(icon.transform.position, 0.5f).SetEase(Ease.InQuad).OnComplete(() =>
        {
            recycle(g);
            if (_isGold == Get.Gold) ShakeGold(); else ShakeDiamond();
        });
    }

    private static void recycle(GameObject g)
    {
        if (GameConfig.usePool) GlobalPool.objectDespawn(g); else Destroy(g);
    }

    public void ShakeGold()
    {
        if (goldTweener) return;
        // The flag is set before the 0.3 s punch starts, so icons that land during the punch add
        // no second one.
        goldTweener = true;
        goldIcon.transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.3f, 10, 1).OnComplete(ShakeCallback);
    }

    public void ShakeDiamond()
    {
        if (diamondTweener) return;
        diamondTweener = true;
        diamondIcon.transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.3f, 10, 1).OnComplete(ShakeCallback2);
    }
}
