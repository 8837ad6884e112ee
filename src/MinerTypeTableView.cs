/*
 * Supplies miner groups to an HDTableView. Reload builds a group for each miner type 1 through 5
 * and fills each group with the active miners of that type. It then orders the groups and either
 * initialises or reloads the table. The table calls back for the cell count, for a cell built
 * through MinerTypeUI, and for a fixed row height.
 */
using System.Collections.Generic;
using UnityEngine;

public class MinerTypeTableView : MonoBehaviour,HDTableViewDelegate
{
    public GameObject minerTypeUI;
    private HDTableView tableview;
    public List<MinerGroupInfo> dataList = new List<MinerGroupInfo>();
    private Dictionary<GlobalConfig.MinerType, MinerGroupInfo> dataDic = new Dictionary<GlobalConfig.MinerType, MinerGroupInfo>();

    public void Reload()
    {
        this.dataList = new List<MinerGroupInfo>();
        this.dataDic = new Dictionary<GlobalConfig.MinerType, MinerGroupInfo>();

        // Only types 1 through 5 get a group; miners with type 0 or Status false are skipped
        // below.
        for (int ii = 1; ii < 6; ii++)
        {
            MinerGroupInfo val = new MinerGroupInfo((GlobalConfig.MinerType)ii);
            this.dataList.Add(val);
            this.dataDic.Add((GlobalConfig.MinerType) ii,val);
        }

        for (int ii = 0; ii < GlobalData.miners.Count; ii++)
        {
            MinerDataNew val = GlobalData.miners[ii];
            if (val.Type == 0 || !val.Status)
            {
                continue;
            }

            dataDic[(GlobalConfig.MinerType) val.Type].list.Add(val);
        }

        List<MinerGroupInfo> list = new List<MinerGroupInfo>();

        // An insertion sort. Groups that own miners come first. Within the same ownership, groups
        // are ordered by ascending unlock layer, and layer 0 goes last. For example, with layers
        // 3, 0, 1 and no miners, the list builds as [3], then [3,0], then [1,3,0].
        foreach (MinerGroupInfo item in this.dataDic.Values)
        {
            int type = GameConfig.minerActiveLayerWithTypeDic[item.type];
            bool has = item.list.Count > 0;

            bool insert = false;
            for (int ii = 0; ii < list.Count; ii++)
            {
                int t = GameConfig.minerActiveLayerWithTypeDic[list[ii].type];
                bool h = list[ii].list.Count > 0;
                if ((has && !h) || (has == h && ((type < t && type != 0) || t == 0)))
                {
                    list.Insert(ii,item);
                    insert = true;
                    break;
                }
            }

            if (!insert)
            {
                list.Add(item);
            }
        }


        this.dataList = list;

        // The first call finds the table and registers this object as its delegate; later calls
        // only reload the data.
        if (this.tableview == null)
        {
            this.tableview = this.GetComponent<HDTableView>();
            this.tableview.initWithDelegate(this);
        }
        else
        {
            tableview.ReloadData(true);
        }
    }
    
    public int numberOfCellsInTableView()
    {
        return this.dataList.Count;
    }

    public HDTableViewCell cellForIndex(int index)
    {
        MinerGroupInfo val = this.dataList[index];
        // Reuses a pooled cell keyed by the MinerTypeUI type name and instantiates the prefab only
        // when none is free.
        HDTableViewCell cell = this.tableview.cellForIdentify(typeof(MinerTypeUI).Name);
        
        if(cell == null)
        {
            GameObject go = GameObject.Instantiate(this.minerTypeUI);
            cell = go.GetComponent<HDTableViewCell>();   
        }
        ((MinerTypeUI)cell).Build(val);
        return cell;
    }

    public float cellHeightForIndex(int index)
    {
        // Every row is 160 high.
        return 160;
    }
}
