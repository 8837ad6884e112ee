/// <summary>
/// Whether found chests or miners of one quality are sold at once.
/// </summary>
public class AutoData
{
    public GlobalConfig.AutoType Type;
    public GlobalConfig.QualityType Quality;
    public bool IsAuto;

    //after the server agreed (ConfigAutoSellReq asks for the other value)
    public void SetAuto()
    {
        IsAuto = !IsAuto;
    }
}
