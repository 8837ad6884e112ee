using System.Collections.Generic;

/// <summary>
/// A chest the player has; ItemList is the kinds of item it can hold.
/// </summary>
public class ChestDataNew
{
    public int Id;
    public GlobalConfig.QualityType Quality;
    public int Layer;
    public List<GlobalConfig.ItemType> ItemList = new List<GlobalConfig.ItemType>();
}
