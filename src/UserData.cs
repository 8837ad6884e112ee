/// <summary>
/// The player's own numbers (GlobalData.user), filled from Protocol.PlayerData. Buffs are percents.
/// </summary>
public class UserData
{
    public int Progress;
    //层数 within the difficulty (1..difficultyLayerOffset), see GlobalData.UpdateLayer
    public int Layer;
    public int SubLayer;
    public int Difficulty;
    public long Diamond;
    public ValuePower CoinValue;
    public int CoreCount;
    public int CoreOpened;
    //宝石碎片 collected toward the boss
    public int ChestOpened;
    public int Death;
    public int DoubleDiamond;
    //神秘矿洞次数
    public int Event;
    public bool Gift;
    public bool RateAble;
    public int TeamCount;
    public int TeamIndex;
    //equipped weapon core (0..5)
    public int Weapon;
    public int BuffAttack;
    public int BuffGold;
    public int BuffLucky;
    public int BuffDiamond;
    public int BuffItem;

    public long Coin
    {
        get { return CoinValue.value; }
    }

    public int CoinPower
    {
        get { return CoinValue.power; }
    }

    public int LayerAll()
    {
        return Difficulty * GameConfig.difficultyLayerOffset + Layer;
    }

    // Attack and gold totals are in ten-thousandths (10000 is x1): their formulas divide by 10000.
    public float BuffAttackAll()
    {
        return 100f * (100 + BuffAttack);
    }

    public float BuffGoldAll()
    {
        return 100f * (100 + BuffGold);
    }

    public float BuffDiamondAll()
    {
        return 1f + BuffDiamond / 100f;
    }
}
