/*
 * Holds one miner type's collapsible group: its entries, whether it is shown, and indexInsert.
 */
using System.Collections.Generic;

public class MinerGroupInfo
{
    public GlobalConfig.MinerType type;
    public bool isShow;
    public int indexInsert;
    public List<object> list = new List<object>();

    public MinerGroupInfo(GlobalConfig.MinerType _type)
    {
        type = _type;
    }
}
