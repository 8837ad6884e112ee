/// <summary>
/// A miner the player has: hired (Status true, in GlobalData.miners) or found and waiting to be hired
/// (Status false, in GlobalData.minersNone). The leader is the miner of type Me.
/// </summary>
public class MinerDataNew
{
    public int Id;
    public string Name;
    public GlobalConfig.MinerType Type;
    public GlobalConfig.QualityType Quality;
    public int Level;
    public int Star;
    public int Value;
    public bool Status;

    /// <summary>
    /// The shown name: a name the player gave starts with "@", any other is a key of the names table.
    /// With the type it reads "Type-Name".
    /// </summary>
    public string NameTrue(bool hasType = false)
    {
        string name = string.Empty;
        if (Name != null)
        {
            name = Name.StartsWith("@") ? Name.Substring(1) : GlobalCSV.NameWithKey(Name);
        }
        return hasType ? GlobalCSV.Translate(Type.ToString()) + "-" + name : name;
    }
}
