/*
 * Spawns diamond icons that fly out from a point on the UI, but only when effects are enabled and
 * the count is positive. animationDiamond schedules a timer whose callback builds one icon per
 * tick. The icon comes either from the shared object pool or from a fresh instance of the diamond
 * prefab, depending on GameConfig.usePool. Each icon is scattered randomly around the given
 * position and handed to the gold UI to animate.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AnimationUI : MonoBehaviour
{
    public GameObject countText;
    private static Color goldColor = new Color(1,0.7921569f,0.011764706f,1f);
    private static Color diamondColor = new Color(0.38039216f,0.87058824f,1.0f,1.0f);

    private static Color goldColorA = new Color(1,0.7921569f,0.011764706f,0f);
    private static Color diamondColorA = new Color(0.38039216f,0.87058824f,1.0f,0.0f);
    
	// Use this for initialization
	void Start ()
	{
		
	}

    public void animationDiamond(Vector3 posUI,int count)
    {
        if (GlobalPrefs.Effect())
        {
            if (count > 0)
            {
                // count is passed as the last timer argument; the check above means a zero or
                // negative count schedules nothing.
                GlobalTimers.AddTimer(()=> {
                    
                    if (GameConfig.usePool)
                    {
                        GameObject gold = GlobalPool.objectWithType(GlobalPool.PrefabPoolType.goldImage);
                        Vector2 size = gold.GetComponent<RectTransform>().sizeDelta;
                        // The scatter radius is half the icon's width, so an icon 80 wide lands
                        // anywhere within 40 units of posUI.
                        Vector2 position = GlobalMath.randomPointInCircle(size.x / 2, 1);
                        Vector3 pos = posUI + new Vector3(position.x, position.y, 0);
                        GlobalController.goldUI.buildIconAnimation(gold,
                            pos, GoldUI.Get.Diamond, GoldUI.Parent.AnimationUI);
                    }
                    else
                    {
                        GameObject gold = GameObject.Instantiate((GlobalResources.resourceForKey("Prefabs/diamond") as GameObject));
                        // The prefab instance is converted before its RectTransform is read and
                        // positioned below.
                        GlobalController.exchangeSpriteToUI(gold);
                        gold.GetComponent<RectTransform>().anchoredPosition3D = posUI;
                        // The position is set to posUI first and the random offset is added on
                        // top, so the scatter stays relative to posUI. The result is then read
                        // back through localPosition for the animation.
                        gold.GetComponent<RectTransform>().anchoredPosition += GlobalMath.randomPointInCircle(gold.GetComponent<RectTransform>().sizeDelta.x / 2, 1);
                        GlobalController.goldUI.buildIconAnimation(gold, gold.transform.localPosition, GoldUI.Get.Diamond, GoldUI.Parent.AnimationUI);
                    }
                
                },50,0,count);
            }
        }
    }
   
}
