/// <summary>
/// A count of items of one type and quality.
/// </summary>
public class ItemDataNew
{
    public GlobalConfig.ItemType Type;
    public int Count;
    public GlobalConfig.QualityType Quality;

    public ItemDataNew()
    {
    }

    public ItemDataNew(GlobalConfig.ItemType _type, int _count, GlobalConfig.QualityType _quality)
    {
        Type = _type;
        Count = _count;
        Quality = _quality;
    }
}
