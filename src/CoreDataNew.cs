/// <summary>
/// A core (weapon or trinket) at the best quality the player has; None when not found yet.
/// </summary>
public class CoreDataNew
{
    public int CoreType;
    public GlobalConfig.QualityType Quality;
}
