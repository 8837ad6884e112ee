/*
 * Runs the coin and diamond counters in the top bar. Start fills both labels once and shows a
 * fixed text when no user data exists. Update rewrites both labels from GlobalData.user every
 * frame while the game is playing. AddGoldOrDiamond plays a floating amount text, then hands off
 * to buildIconAnimations to spawn flying icons. Each run of the timer body there spawns one icon
 * through GlobalController.goldUI.
 */
using System.Linq;

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class GoldUI : MonoBehaviour
{
    public GameObject goldIcon;
    public GameObject diamondIcon;
    public GameObject goldText;
    public GameObject diamondText;

    private ValuePower coinValue;
    private long diamondCount;
    private bool goldTweener;
    private bool diamondTweener;
    /// <summary>
    /// The colour channels are 0 to 255 values divided into Unity's 0 to 1 range. The A variants
    /// are the same colours with alpha 0.
    /// </summary>
    private static Color goldColor = new Color(255f / 255, 202f / 255, 3f / 255f);
    private static Color diamondColor = new Color(97f / 255, 222f / 255, 255f / 255);
    private static Color goldColorA = new Color(255f / 255, 202f / 255, 3f / 255f, 0);
    private static Color diamondColorA = new Color(97f / 255, 222f / 255, 255f / 255, 0);
    void Start()
    {
        if (GlobalData.user != null)
        {
            coinValue = new ValuePower((long)GlobalData.user.Coin, GlobalData.user.CoinPower);
            goldText.GetComponent<Text>().text = coinValue.ValuePowerToString();
        }
        else
        {
            goldText.GetComponent<Text>().text = "数据异常";
        }

        if (GlobalData.user != null)
        {
            diamondCount = GlobalData.user.Diamond;
            diamondText.GetComponent<Text>().text = GlobalGame.diamondCountToString(diamondCount);
        }
        else
        {
            diamondText.GetComponent<Text>().text = "数据异常";
        }

    }
    void Update()
    {
        if (!GlobalGame.isPlaying) return;
        // Unlike Start, this reads GlobalData.user without a null check, so user data must exist
        // whenever isPlaying is true.
        goldText.GetComponent<Text>().text = GlobalData.user.CoinValue.ValuePowerToString();
        diamondCount = GlobalData.user.Diamond;
        diamondText.GetComponent<Text>().text = GlobalGame.diamondCountToString(diamondCount);
    }
    public void UpdateCoin()
    {
        ShakeGold();
    }
    public void UpdateDiamond()
    {
        ShakeDiamond();
    }
    public enum Get
    {
        Gold,
        Diamond,
    }
    public enum Parent
    {
        GoldUI,
        AnimationUI,
    }
    public enum TextSize
    {
        Normal,
        Big,
    }
    public void AddGoldOrDiamond(Get _isGold, Vector3 _posUI, ValuePower _value, TextSize _size = TextSize.Normal, Parent _useAnimationUI = Parent.GoldUI, int _iconCount = 0)
    {
        animationCountText(_value, _posUI, _isGold, _size, _useAnimationUI);
        if (_iconCount == 0)
        {
            // An icon count of 0 means choose one automatically. A value of exactly 1 at power 0
            // gives one icon; otherwise the count is ceil(value/10)+1, capped at 10. For example,
            // value 30 gives 4 icons and value 200 gives 10. Apart from the exact-1 check, power
            // is ignored.
            _iconCount = (_value.value != 1 || _value.power != 0) ? Mathf.Min(Mathf.CeilToInt(_value.value / 10) + 1, 10) : 1;
        }
        buildIconAnimations(_posUI, _iconCount, _isGold, _useAnimationUI);
    }

    public void buildIconAnimations(Vector3 posUI, int count, Get _isGold, Parent _parent)
    {
        // Nothing spawns when the effect preference is off or the count is not positive.
        if (!GlobalPrefs.Effect()) return;
        if (count > 0)
        {
            GlobalTimers.AddTimer(() =>
            {
                if (GameConfig.usePool)
                {
                    // In the pooled path the icon comes from the pool. It is placed at posUI plus
                    // a random offset within half its width.
                    var g = GlobalPool.objectWithType(GlobalPool.PrefabPoolType.goldImage);
                    var sizeOffset = g.GetComponent<RectTransform>().sizeDelta;
                    var posOffset = GlobalMath.randomPointInCircle(sizeOffset.x / 2, 1);
                    var posNow = posUI + new Vector3(posOffset.x, posOffset.y, 0);
                    GlobalController.goldUI.buildIconAnimation(g, posNow, _isGold, _parent);
                }
                else
                {
                    // In the unpooled path a prefab is instantiated and converted to UI. It is
                    // placed at posUI and then nudged by the same kind of random offset before its
                    // local position is passed on.
                    var g = GameObject.Instantiate((GlobalResources.resourceForKey("Prefabs/diamond") as GameObject));
                    GlobalController.exchangeSpriteToUI(g, null);
                    g.GetComponent<RectTransform>().anchoredPosition3D = posUI;
                    g.GetComponent<RectTransform>().anchoredPosition += GlobalMath.randomPointInCircle(g.GetComponent<RectTransform>().sizeDelta.x / 2, 1);
                    GlobalController.goldUI.buildIconAnimation(g, g.transform.localPosition, _isGold, _parent);
                }
            }, 50, 0, count);
        }
    }
    private void ShakeCallback()
    {
        goldTweener = false;
    }
    private void ShakeCallback2()
    {
        diamondTweener = false;
    }
}
