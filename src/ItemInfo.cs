/*
 * Plain data holder that pairs an item type with a count and a quality, each set once by the
 * constructor.
 */
using UnityEngine;

public class ItemInfo
{
    public GlobalConfig.ItemType type;
    public int count;
    public GlobalConfig.QualityType quality;
    public ItemInfo(GlobalConfig.ItemType t,int c, GlobalConfig.QualityType q)
    {
        this.type = t;
        this.count = c;
        this.quality = q;
    }
}
