/// <summary>
/// A buff that lasts some floors: Value percent while Layer is above zero.
/// </summary>
public class BuffData
{
    public GlobalConfig.BuffType Type;
    public int Value;
    public int Layer;

    //one floor passed
    public void Update()
    {
        Layer--;
    }

    public bool IsDead()
    {
        return Layer <= 0;
    }
}
