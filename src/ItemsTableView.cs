/*
 * Supplies an HDTableView with collection items. Reload rebuilds dataList for every item type
 * active at the player's layer plus itemLayerOffset. It adds one entry per owned quality, or a
 * single Quality None placeholder when nothing of that type is owned. AddItemInfo keeps the list
 * ordered as entries are inserted. AddItem and UpdateItems change the list and the matching cells
 * in place instead of reloading. cellForIndex reuses cells registered under the ItemUI identifier.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;

public class ItemsTableView : MonoBehaviour, HDTableViewDelegate
{
	public GameObject itemUI;

	HDTableView tableview;

	List<ItemDataNew> dataList = new List<ItemDataNew>();

	public void Reload()
	{
		dataList.Clear();
        var allList = GlobalGame.activeItemListWithLayer(GlobalData.user.LayerAll() + GameConfig.itemLayerOffset, true);
        for (int i = 0; i < allList.Count; i++)
        {
	        Dictionary<GlobalConfig.QualityType, ItemDataNew> typeData = GlobalData.itemsDic[allList[i]];
	        bool hasTyeData = false;
	        foreach (var data in typeData.Values)
	        {
		        if (data.Count != 0)
		        {
			        AddItemInfo(new ItemDataNew(data.Type, data.Count, data.Quality));
			        hasTyeData = true;
		        }
	        }
	        if (!hasTyeData)
	        {
		        AddItemInfo(new ItemDataNew(allList[i], 0, GlobalConfig.QualityType.None));
	        }
        }
        // The first Reload initialises the table with this delegate, and later calls only reload
        // its data.
        if (tableview == null)
        {
	        tableview = GetComponent<HDTableView>();
	        tableview.initWithDelegate(this);
        }
        else
        { 
	        tableview.ReloadData(true);
        }
	}

	/// <summary>
	/// Inserts the entry before the first element it outranks, or appends it if it outranks none. A
	/// None entry goes before any other quality. A higher real quality goes first. Within the same
	/// quality, type value 0 goes first, then Lamp, then higher types ahead of lower ones. For
	/// example, in [Epic A, Rare B], a Rare C with a type above B lands at index 1.
	/// </summary>
	void AddItemInfo(ItemDataNew info)
	{
		bool exsitType = false; //未解锁的藏品排列在已解锁表格的前面
		for (int i = 0; i < dataList.Count; i++)
		{
			ItemDataNew temp = dataList[i];
			if ((info.Quality > temp.Quality && info.Quality != GlobalConfig.QualityType.None && temp.Quality != GlobalConfig.QualityType.None)
			    || (info.Quality == GlobalConfig.QualityType.None && info.Quality != temp.Quality)
			    || (info.Quality == temp.Quality && (info.Type == 0
			        || (info.Type == GlobalConfig.ItemType.Lamp && temp.Type != GlobalConfig.ItemType.None)
			        || (info.Type > temp.Type && temp.Type != GlobalConfig.ItemType.None && temp.Type != GlobalConfig.ItemType.Lamp))))
			{
				dataList.Insert(i, info);
				exsitType = true;
				break;
			}
		}
		if (!exsitType)
		{
			dataList.Add(info);
		}
	}

	public void AddItem(ItemDataNew data)
	{
		foreach (var info in dataList)
		{
			if (info.Type == data.Type)
			{
				// A placeholder is ignored when the type already has an entry, so UpdateItems
				// never duplicates existing rows.
				if (data.Quality == GlobalConfig.QualityType.None)
				{
					//未解锁藏品显示
					return;
				}
				if (info.Quality == data.Quality)
				{
					//同类型藏品增加
					info.Count += data.Count;
					Debug.Log("藏品：" + GlobalCSV.Translate(data.Type.ToString()) + "数量变为:" + info.Count);
					// If no cell comes back, cellForIndex builds the updated entry when that row
					// is next created.
					ItemUI itemUI = (ItemUI)tableview.CellWithIndex(dataList.IndexOf(info));
					if (itemUI != null)
					{
						itemUI.Build(info);
					}
					return;
				}
			}
		}
		//未解锁藏品解锁
		ItemDataNew newOne = new ItemDataNew(data.Type, data.Count, data.Quality);
		Debug.Log("增加没有的藏品：" + GlobalCSV.Translate(data.Type.ToString()) + "数量:" + newOne.Count);
		AddItemInfo(newOne);
		// The index is read after the ordered insert, so the new cell goes where the entry was
		// placed.
		tableview.AddCellWithIndex(dataList.IndexOf(newOne), false);
		//删除未解锁藏品
		if (data.Quality != GlobalConfig.QualityType.None)
		{
			foreach (var info in dataList)
			{
				if (info.Type == data.Type && info.Quality == GlobalConfig.QualityType.None)
				{
					// The placeholder leaves dataList only when the delete callback runs.
					tableview.DeleteCellWithIndex(dataList.IndexOf(info), 
						() =>
						{
							dataList.Remove(info);
						}, false);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Sends a placeholder for every active type. Because AddItem skips types that already have an
	/// entry, only newly active types gain rows.
	/// </summary>
	public void UpdateItems()
	{
        var allList = GlobalGame.activeItemListWithLayer(GlobalData.user.LayerAll() 
                                                         + GameConfig.itemLayerOffset, true);
		for (int i = 0; i < allList.Count; i++)
		{
			AddItem(new ItemDataNew(allList[i], 0, GlobalConfig.QualityType.None));
		}
	}

	public int numberOfCellsInTableView()
	{
		return dataList.Count;
	}

	public HDTableViewCell cellForIndex(int index)
	{
		ItemDataNew data = dataList[index];
		HDTableViewCell cell = tableview.cellForIdentify(typeof(ItemUI).Name);
		if (cell == null)
		{
			GameObject ob = Instantiate(itemUI);
			cell = ob.GetComponent<HDTableViewCell>();
		}
		ItemUI iUI = cell as ItemUI;
		iUI.Build(data);
		return cell;
	}

	public float cellHeightForIndex(int index)
	{
		// Every row has the same fixed height.
		return 95;
	}
}
