/*
 * Feeds an HDTableView with the miners from GlobalData.miners, either as a flat list or, when
 * GlobalPrefs.Tree() is on, as headers for miner types 1 to 5 whose miners can be expanded and
 * collapsed. Reload rebuilds all three backing collections. On its first call it binds the table
 * through initWithDelegate, so it must run before the other operations use tableview. AddMiner,
 * RemoveMiner and UpdateMiner keep the active list and the visible cells in step one row at a
 * time. The delegate methods read whichever list the current mode selects, so row indexes always
 * refer to that list.
 */
using System.Collections.Generic;
using UnityEngine;

public class MinersTableView : MonoBehaviour, HDTableViewDelegate
{
    public GameObject minerUI;
    public GameObject minerGroupUI;

    HDTableView tableview;
    List<MinerDataNew> dataList = new List<MinerDataNew>();
    /// <summary>
    /// Maps each miner type to its header so miners can be placed in their group's own list; the
    /// header objects are shared with dataListTree.
    /// </summary>
    Dictionary<GlobalConfig.MinerType, MinerGroupInfo> dataDicTree = new Dictionary<GlobalConfig.MinerType, MinerGroupInfo>();
    /// <summary>
    /// Mixes MinerGroupInfo headers and MinerDataNew rows in display order; after Reload it holds
    /// only headers until a group is expanded.
    /// </summary>
    List<object> dataListTree = new List<object>();

    public void Reload() {
        //更新列表数据
        dataList = new List<MinerDataNew>();
        dataListTree = new List<object>();
        dataDicTree = new Dictionary<GlobalConfig.MinerType, MinerGroupInfo>();
        // One header is built for each of types 1 through 5, in type order, before any miner is
        // sorted into a group.
        for (int i = 1; i < 6; i++) {
            //加group标题
            MinerGroupInfo info = new MinerGroupInfo((GlobalConfig.MinerType)i);
            dataListTree.Add(info);
            dataDicTree.Add((GlobalConfig.MinerType)i, info);
        }
        for (int i = 0; i < GlobalData.miners.Count; i++) {
            MinerDataNew data = GlobalData.miners[i];
            // Miners of type None are placed in neither list.
            if (data.Type == GlobalConfig.MinerType.None) {
                continue;
            }
            dataList.Add(data);
            // Every other miner type must be one of the five header types, because the dictionary
            // indexer throws for a missing key.
            dataDicTree[data.Type].list.Add(data);
        }
        if (IsTree()) {
            //按子层级等排序
            List<object> tmp = new List<object>();
            //group插入排序 未解锁需要靠后
            foreach (MinerGroupInfo info in dataDicTree.Values)
            {
                // A group counts as available when it already has miners, or when the user's Layer
                // has reached its non-zero activation layer.
                int groupLayer = GameConfig.minerActiveLayerWithTypeDic[info.type];
                bool infoTof = info.list.Count > 0 || (GlobalData.user.Layer >= groupLayer && groupLayer != 0);    
                bool has = false;
                for (int i = 0; i < tmp.Count; i++) {
                    int layer = GameConfig.minerActiveLayerWithTypeDic[((MinerGroupInfo)tmp[i]).type];
                    bool tof = ((MinerGroupInfo)tmp[i]).list.Count > 0 || (GlobalData.user.Layer >= layer && layer != 0);
                    //如果当前排序的位置（true）不等于索引的tof则替换 或者相等的情况下 层级低的放前面
                    if ((infoTof && !tof) || (infoTof == tof && groupLayer < layer)) {
                        tmp.Insert(i, info);
                        has = true;
                        break;
                    }
                }
                if (!has) {
                    tmp.Add(info);
                }
            }
            // Only the tree order is re-sorted; the flat dataList keeps the order of
            // GlobalData.miners.
            dataListTree = tmp;
        }
        if (tableview == null) {
            tableview = GetComponent<HDTableView>();
            tableview.initWithDelegate(this);
        }
        else {
            tableview.ReloadData(true);
        }
    }

    ///Operations
    public void AddMiner(MinerDataNew data) {
        // The miner must already be in GlobalData.miners; any other miner is ignored.
        if (!GlobalData.miners.Contains(data)) {
            return;
        }
        if (IsTree()) {
            if (dataDicTree.ContainsKey(data.Type)) {
                MinerGroupInfo groupInfo = dataDicTree[data.Type];
                // The miner goes to the head of its group, so it matches the row directly under
                // the header used below.
                groupInfo.list.Insert(0, data);
                // For a collapsed group only the group list changes; the row appears when the
                // group is next expanded.
                if (groupInfo.isShow) {
                    int index = dataListTree.IndexOf(groupInfo) + 1;
                    dataListTree.Insert(index, data);
                    tableview.AddCellWithIndex(index);
                }
            }
        }
        else {
            int index = 0;
            // In flat mode a new miner always becomes the top row.
            dataList.Insert(0, data);
            tableview.AddCellWithIndex(index);
        }
    }
    public void RemoveMiner(MinerDataNew data) {
        if (IsTree()) {
            MinerGroupInfo groupInfo = dataDicTree[data.Type];
            if (groupInfo.list.Contains(data)) {
                groupInfo.list.Remove(data);
            }
            // The group list is updated at once, but the row leaves dataListTree only in the
            // callback handed to DeleteCellWithIndex, with the index taken before removal.
            if (dataListTree.Contains(data)) {
                tableview.DeleteCellWithIndex(dataListTree.IndexOf(data), () => {
                    dataListTree.Remove(data);
                });
            }
        }
        else {
            if (dataList.Contains(data)) {
                tableview.DeleteCellWithIndex(dataList.IndexOf(data), () => {
                    dataList.Remove(data);
                });
            }
        }
    }
    public void UpdateMiner(MinerDataNew data) {
        if (IsTree()) {
            if (dataListTree.Contains(data)) {
                // A cell is rebuilt only when the table returns one for that row; otherwise the
                // next cellForIndex builds it from the current data.
                MinerUI ui = (MinerUI)tableview.CellWithIndex(dataListTree.IndexOf(data));
                if (ui != null) {
                    ui.Build(data);
                }
            }
        }
        else {
            if (dataList.Contains(data)) {
                MinerUI ui = (MinerUI)tableview.CellWithIndex(dataList.IndexOf(data));
                if (ui != null) {
                    ui.Build(data);
                }
            }
        }
    }
    //矿工攻击
    public void UpdateMinersAttack() {
        if (IsTree()) {
            for (int i = 0; i < dataListTree.Count; i++) {
                var cell = tableview.CellWithIndex(i);
                // In tree mode rows include group headers, so the identifier check lets only
                // MinerUI cells be cast.
                if (cell != null && cell.Identify() == typeof(MinerUI).Name) {
                    ((MinerUI)cell).UpdateAttackChange();
                }
            }
        }
        else {
            for (int i = 0; i < dataList.Count; i++) {
                var cell = tableview.CellWithIndex(i);
                if (cell != null && cell.Identify() == typeof(MinerUI).Name) {
                    ((MinerUI)cell).UpdateAttackChange();
                }
            }
        }
    }
    bool IsTree() {
        return GlobalPrefs.Tree();
    }
    //HDTableViewDelegate
    public int numberOfCellsInTableView() {
        if (IsTree()) {
            return dataListTree.Count;
        }
        else {
            return dataList.Count;
        }
    }
    public HDTableViewCell cellForIndex(int index) {
        object info = IsTree() ? dataListTree[index] : dataList[index];
        // An exact type test: any row that is not a MinerDataNew is treated as a group header.
        bool isMiner = info.GetType().Equals(typeof(MinerDataNew));
        // The identifier is the cell class name, which lets the table hand back a pooled cell of
        // the right kind; a prefab is cloned only when none is available.
        HDTableViewCell cell = tableview.cellForIdentify(isMiner ? typeof(MinerUI).Name : typeof(MinerGroupUI).Name);
        if (cell == null) {
            GameObject clone = Instantiate(isMiner ? minerUI : minerGroupUI);
            cell = clone.GetComponent<HDTableViewCell>();
        }
        if (isMiner) {
            ((MinerUI)cell).Build((MinerDataNew)info);
        }
        else {
            ((MinerGroupUI)cell).Build((MinerGroupInfo)info, () => {
                // Taps are ignored while the table reports a change in progress, and empty groups
                // never toggle.
                if (tableview.IsChange()) {
                    return;
                }
                MinerGroupInfo groupInfo = (MinerGroupInfo)info;
                if (groupInfo.list.Count <= 0) {
                    return;
                }
                if (groupInfo.isShow) {
                    //hide
                    groupInfo.isShow = false;
                    if (groupInfo.list.Count > 0) {
                        // An expanded group's miners sit in one contiguous run right after the
                        // header, starting at the index of list[0], so list.Count rows are
                        // deleted; dataListTree is trimmed in the completion callback.
                        int deleteIndex = dataListTree.IndexOf(groupInfo.list[0]);
                        tableview.DeleteCellsWithIndexAndRange(deleteIndex, groupInfo.list.Count, () => {
                            foreach (var item in groupInfo.list) {
                                dataListTree.Remove(item);
                            }
                        });
                    }
                }
                else {
                    //show
                    int showIndex = dataListTree.IndexOf(groupInfo);
                    // Expanding inserts the whole group list right after the header, in group
                    // order, then scrolls so the header sits at the top.
                    dataListTree.InsertRange(showIndex + 1, groupInfo.list);
                    groupInfo.isShow = true;
                    tableview.AddCellsWithIndexAndRange(showIndex + 1, groupInfo.list.Count);
                    tableview.ScrollToCellWithIndex(showIndex, HDTableView.ScrollToCellType.Up, HDTableView.ScrollToCellPositionType.Top);
                }
            });
        }
        return cell;
    }
    public float cellHeightForIndex(int index) {
        object info = IsTree() ? dataListTree[index] : dataList[index];
        bool isMiner = info.GetType().Equals(typeof(MinerDataNew));
        // Miner rows are 140 high and group headers 84, in the table view's units.
        return isMiner ? 140 : 84;
    }
}
