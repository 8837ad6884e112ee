/*
 * Fills a two-image icon with a head tinted by quality and a sprite on top, for items, cores and
 * daily rewards. Each Build method loads a prefab by key and takes the sprite from its
 * SpriteRenderer. When isHas is false, both images are faded to half alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemIconUI : MonoBehaviour
{
    public GameObject headImage;
    public GameObject iconImage;

    public void Build(GlobalConfig.ItemType type,GlobalConfig.QualityType quality,bool isHas)
    {
        Color col = GlobalEvent.colorWithQuality(quality);
        // The head keeps the quality's RGB; its alpha is 1 when owned and 0.5 when not.
        this.headImage.GetComponent<Image>().color = new Color(col.r,col.g,col.b,isHas? 1 : 0.5f);
        // ItemType.All loads the plain key "Prefabs/item_". Any other type appends its enum value,
        // so a type with value 3 loads "Prefabs/item_3".
        this.iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey(type != GlobalConfig.ItemType.All ? "Prefabs/item_" + (int) type : "Prefabs/item_") as GameObject)
            .GetComponent<SpriteRenderer>().sprite;
        // The icon is left untinted when owned and drawn as half-transparent white when not.
        this.iconImage.GetComponent<Image>().color = isHas ? Color.white : new Color(1,1,1,0.5f);
    }
    
    /// <summary>
    /// 核心详情
    /// </summary>
    public void BuildCore(int type,GlobalConfig.QualityType quality,bool isHas)
    {
        // Both branches end up calling colorWithQuality with the same quality, so the result is
        // colorWithQuality(quality).
        Color col = quality == GlobalConfig.QualityType.Common? GlobalEvent.colorWithQuality(GlobalConfig.QualityType.Common) : GlobalEvent.colorWithQuality(quality);
        this.headImage.GetComponent<Image>().color = new Color(col.r,col.g,col.b,isHas? 1 : 0.5f);
        // The key uses the int type directly, for example "Prefabs/core_2".
        this.iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/core_" + type) as GameObject)
            .GetComponent<SpriteRenderer>().sprite;
        this.iconImage.GetComponent<Image>().color = isHas ? Color.white : new Color(1,1,1,0.5f);
    }
    
    public void BuildDaily(GlobalConfig.DailyType type,GlobalConfig.QualityType quality,bool isHas)
    {
        Color col = quality == GlobalConfig.QualityType.Common? GlobalEvent.colorWithQuality(GlobalConfig.QualityType.Common) : GlobalEvent.colorWithQuality(quality);
        this.headImage.GetComponent<Image>().color = new Color(col.r,col.g,col.b,isHas? 1 : 0.5f);
        // Each daily type picks its own sprite and inset. There is no default case, so an unlisted
        // type keeps the previous sprite and offsets.
        switch (type)
        {
            case GlobalConfig.DailyType.Chest:
                // The chest sprite is chosen by the quality's enum value, not by the type.
                this.iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/chest_" + ((int) quality))  as GameObject)
                    .GetComponent<SpriteRenderer>().sprite;
                // offsetMin and offsetMax inset the icon from the parent's edges, here by 5 on
                // every side.
                this.iconImage.GetComponent<RectTransform>().offsetMin = new Vector2(5, 5);
                this.iconImage.GetComponent<RectTransform>().offsetMax = new Vector2(-5, -5);
                break;
            case GlobalConfig.DailyType.Diamond:
                this.iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/diamond")  as GameObject)
                    .GetComponent<SpriteRenderer>().sprite;
                // The diamond sprite gets a larger inset of 15 on every side.
                this.iconImage.GetComponent<RectTransform>().offsetMin = new Vector2(15, 15);
                this.iconImage.GetComponent<RectTransform>().offsetMax = new Vector2(-15, -15);
                break;
            case GlobalConfig.DailyType.Death:
                // Death uses the miner head sprite for MinerType.Death.
                this.iconImage.GetComponent<Image>().sprite =
                    (GlobalResources.resourceForKey("Prefabs/head_" + ((int) GlobalConfig.MinerType.Death)) as GameObject)
                    .GetComponent<SpriteRenderer>().sprite;
                // An uneven inset: 3 on each side horizontally, 8 at the bottom and 1 at the top.
                this.iconImage.GetComponent<RectTransform>().offsetMin = new Vector2(3, 8);
                this.iconImage.GetComponent<RectTransform>().offsetMax = new Vector2(-3, -1);
                break;
            case GlobalConfig.DailyType.Core:
                this.iconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/core")  as GameObject)
                    .GetComponent<SpriteRenderer>().sprite;
                this.iconImage.GetComponent<RectTransform>().offsetMin = new Vector2(5, 5);
                this.iconImage.GetComponent<RectTransform>().offsetMax = new Vector2(-5, -5);
                break;
        }
        this.iconImage.GetComponent<Image>().color = isHas ? Color.white : new Color(1,1,1,0.5f);
    }
}
