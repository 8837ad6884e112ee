/*
 * Virtualizes a vertical scroll list so that only rows overlapping the viewport get a cell from
 * the delegate; cells that leave the viewport are deactivated into pools keyed by their Identify()
 * string. Row layout lives in cellsData in list order, and each entry keeps an animated start and
 * height alongside its final startTrue and heightTrue. Scrolling calls CheckBorder, which grows or
 * shrinks the visible range from its edges. Inserts, deletes and scroll-to-row run
 * HDTableViewAnimate coroutines that move these values each frame and resize the content.
 * initWithDelegate must run first, because every path asks the delegate.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class HDTableView : ScrollRect
{
	/// <summary>
	/// Seconds for every insert, delete and scroll animation; static, so it is shared by all table
	/// views.
	/// </summary>
	static float animationDuration = 0.2f;


	HDTableViewDelegate tableViewDelegate;
	/// <summary>
	/// Set while a scroll-to-row animation runs; drags and further scroll requests are ignored
	/// until it ends.
	/// </summary>
	bool isAnimating = false;
	/// <summary>
	/// Set while an animated insert or delete runs, and the public add and delete methods return at
	/// once while it holds. The private overloads do not check it, so a batch keeps going after its
	/// first animated row sets it.
	/// </summary>
	bool isChange = false;
	HDTableViewAnimate scrollAnimate;
	
	Dictionary<string,List<HDTableViewCell>> cellsPool = new Dictionary<string, List<HDTableViewCell>>();
	/// <summary>
	/// Visible cells by row index; CellWithIndex returns null for rows not in here.
	/// </summary>
	Dictionary<int,HDTableViewCell> cellsActive = new Dictionary<int, HDTableViewCell>();
	List<HDTableViewData> cellsData = new List<HDTableViewData>();
	/// <summary>
	/// Rows whose collapse animation is still running. Once the delete call returns they are no
	/// longer in cellsData, but they still add to the content height and shift with later edits.
	/// </summary>
	List<HDTableViewData> cellsDataDelete = new List<HDTableViewData>();


	public void initWithDelegate(HDTableViewDelegate del)
	{
		tableViewDelegate = del;

		// Every scroll movement rechecks which rows sit at the visible edges.
		onValueChanged.AddListener(OnValueChange);
		ReloadData();
	}

	/// <summary>
	/// Stacks the delegate's heights so each row starts where the previous one ends; for example,
	/// heights 50 and 80 give starts 0 and 50 and a content height of 130. Existing cells go back
	/// to their pools first, and isReset scrolls back to the top.
	/// </summary>
	public void ReloadData(bool isReset = false)
	{
		HideCells();
		cellsData.Clear();

		if(isReset)
		{
			content.anchoredPosition = new Vector2(content.anchoredPosition.x,0);
		}

		int total = tableViewDelegate.numberOfCellsInTableView();

		float start = 0;
		for (int i = 0; i < total; i++) 
		{
			float height = tableViewDelegate.cellHeightForIndex(i);

			cellsData.Add(new HDTableViewData(start,height));
			start += height;
		}

		// The content needs its new height before rows are tested against the viewport.
		UpdateContent();

		for (int i = 0; i < cellsData.Count; i++) 
		{
			CheckIndex(i);
		}
	}

	public HDTableViewCell CellWithIndex(int index)
	{
		if(cellsActive.ContainsKey(index))
		{
			return cellsActive[index];
		}
		return null;
	}

	public bool IsChange()
	{
		return isChange;
	}

	/// <summary>
	/// Inserts range rows from index, each sized by the delegate, so the delegate's data must
	/// already contain them; the layout refresh runs once at the end instead of once per row.
	/// </summary>
	public void AddCellsWithIndexAndRange(int index, int range, bool animation = true)
	{
		if(isChange)
			return ;
		for (int i =0; i < range; i++)
		{
			AddCellWithIndex(index + i,animation,false);
		}

		HideCells();
		if(animation == false)
		{
			UpdateContent();
		}
		CheckAll();
	}

	public void AddCellWithIndex(int index, bool animation = true)
	{
		if(isChange)
			return ;

		AddCellWithIndex(index,animation,true);
	}
	/// <summary>
	/// The new row's final start is the previous row's final end. Every later row, plus any
	/// collapsing row below it, has its final start pushed down by the new height.
	/// </summary>
	private void AddCellWithIndex(int index, bool animation, bool updateNow)
	{
		float start = 0;
		if(index > 0)
		{
			var before = cellsData[index - 1];
			start = before.startTrue + before.heightTrue;
		}
		var data = new HDTableViewData(start,tableViewDelegate.cellHeightForIndex(index));
		cellsData.Insert(index,data);

		List<HDTableViewData> dataChange = new List<HDTableViewData>();
		for (int i =index + 1; i < cellsData.Count; i++) 
		{
			var cur = cellsData[i];
			dataChange.Add(cur);
			cur.startTrue += data.heightTrue ;
		}
		for (int i =0; i < cellsDataDelete.Count; i++) 
		{
			var cur = cellsDataDelete[i];
			if(cur.startTrue > data.startTrue)
			{
				dataChange.Add(cur);
				cur.startTrue += data.heightTrue ;
			}
		}

		float from = 0;
		float to = data.heightTrue;
		// The row grows from 0 to its height. Each frame its start is recomputed from the row
		// above, and every row in dataChange moves by the growth since the previous frame. For
		// example, with a height of 60, at 0.05 of 0.2 seconds the value is 15, so the rows below
		// sit 15 lower.
		if(animation)
		{
			isChange = true;

			float valueStart = from;

			data.height = from;
			HDTableViewAnimate animate = new HDTableViewAnimate(animationDuration,(value,isDone)=>
			{
				data.height = value;
				if(cellsData.Contains(data))
				{
					int curIndex = cellsData.IndexOf(data);
					data.start = 0;
					if(curIndex > 0)
					{
						var before = cellsData[curIndex - 1];
						data.start = before.start + before.height;
					}
				}
				CheckData(data);

				float disY = value - valueStart;
				valueStart = value;
				for (int i = 0; i < dataChange.Count; i++) 
				{
					var cur = dataChange[i];
					cur.start += disY;
					CheckData(cur);
				}
				UpdateContent();

				if(isDone)
				{
					isChange = false;
				}
			},from,to);
			StartCoroutine(animate.Start());
		}
		else
		{
			// Without animation, the height and the final starts apply at once.
			data.height = to;
			for (int i = 0; i < dataChange.Count; i++) 
			{
				var cur = dataChange[i];
				cur.start = cur.startTrue;
			}
		}

		if(updateNow)
		{
			HideCells();
			UpdateContent();
			CheckAll();
		}
	}

	/// <summary>
	/// Deletes range consecutive rows; for example, index 2 with range 3 removes rows 2, 3 and 4.
	/// </summary>
	public void DeleteCellsWithIndexAndRange(int index, int range, System.Action deleteAction, bool animation = true)
	{
		if(isChange)
			return ;
		for (int i =0; i < range; i++)
		{
			// Passing null keeps each row in cellsData, so index + i still names the row it named
			// before the batch.
			DeleteCellWithIndex(index + i,animation,null);
		}
		for (int i =0; i < range; i++) // 防止动画过程中，data改变，变成数据不同步
		{
			cellsData.RemoveAt(index);
		}

		HideCells();
		if(animation == false)
		{
			UpdateContent();
		}

		// Runs after the rows are gone, so the caller can bring its own data in line before cells
		// are rebuilt.
		if(deleteAction != null)
		{
			deleteAction();
		}
		CheckAll();
	}

	public void DeleteCellWithIndex(int index, System.Action deleteAction, bool animation = true)
	{
		if(isChange)
			return ;
		
		// A null callback becomes a no-op, because the private overload removes the row from
		// cellsData only when it is given a callback.
		DeleteCellWithIndex(index,animation,deleteAction ?? (() => {}));

		if(animation == false)
		{
			UpdateContent();
		}
	}
	/// <summary>
	/// Out-of-range indices are ignored. In every other case, later rows have their final start
	/// raised by the deleted row's height.
	/// </summary>
	private void DeleteCellWithIndex(int index, bool animation, System.Action deleteAction)
	{
		if(cellsData.Count <= index)
		{
			return ;
		}

		var data = cellsData[index];

		if(animation)
		{
			isChange = true;

			// The cell leaves cellsActive so that visibility checks no longer hide or pool it; an
			// off-screen row gets a cell built first so the collapse can be shown.
			cellsDataDelete.Add(data);

			if(!cellsActive.ContainsKey(index))
			{
				BuildCellWithIndex(index);
			}

			var cell = cellsActive[index];
			cellsActive.Remove(index);

			float from = data.heightTrue;
			float to = 0;
			HDTableViewAnimate animate = new HDTableViewAnimate(animationDuration,(value,isDone)=>
			{
				cell.transform.localScale = Vector3.one;
				// The top pivot keeps the cell's top edge in place while its height drops to 0.
				cell.GetComponent<RectTransform>().pivot = new Vector2(0.5f,1);
				cell.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-data.start);

				data.height = value;
				cell.SetHeight(value);

				if(isDone)
				{
					cellsDataDelete.Remove(data);
					// The deleted cell is destroyed, not returned to a pool.
					cell.Destroy();
					isChange = false;
				}
				UpdateContent();
			},from,to);
			StartCoroutine(animate.Start());

			if(cellsData.Count > index + 1 || cellsDataDelete.Count > 0)
			{
				List<HDTableViewData> dataChange = new List<HDTableViewData>();
				for (int i =index + 1; i < cellsData.Count; i++) 
				{
					var cur = cellsData[i];
					dataChange.Add(cur);
					cur.startTrue -= data.heightTrue ;
				}
				for (int i =0; i < cellsDataDelete.Count; i++) 
				{
					var cur = cellsDataDelete[i];
					if(cur.startTrue > data.startTrue)
					{
						dataChange.Add(cur);
						cur.startTrue -= data.heightTrue ;
					}
				}

				// A second animation with the same duration raises the rows below by the shrink
				// since the last frame, so the gap closes as the row collapses; for example, a row
				// 60 high is 30 shorter at 0.1 seconds, and the rows below have moved up 30.
				float from2 = data.heightTrue;
				float to2 = 0;

				float valueStart = from2;
				HDTableViewAnimate animate2 = new HDTableViewAnimate(animationDuration,(value,isDone)=>
				{
					float disY = valueStart - value;
					valueStart = value;
					for (int i = 0; i < dataChange.Count; i++) 
					{
						var cur = dataChange[i];
						cur.start -= disY;
						CheckData(cur);
					}
					UpdateContent();
				},from2,to2);
				StartCoroutine(animate2.Start());
			}
		}
		else if(cellsData.Count > index + 1)
		{
			List<HDTableViewData> dataChange = new List<HDTableViewData>();
			for (int i =index + 1; i < cellsData.Count; i++) 
			{
				var cur = cellsData[i];
				cur.startTrue -= data.heightTrue ;
				cur.start = cur.startTrue ;
			}
		}

		// With a callback, the row leaves cellsData now and all cells are laid out again; batch
		// deletes pass null and remove their rows afterwards.
		if(deleteAction != null)
		{
			cellsData.RemoveAt(index);

			HideCells();

			deleteAction();
			CheckAll();
		}
	}

	public enum ScrollToCellType
	{
		Force = 0,
		Up,
		Down,
	}
	public enum ScrollToCellPositionType
	{
		Top = 0,
		Mid,
		Bottom
	}
	/// <summary>
	/// Uses final layout values, so rows that are still animating end up in place. Out-of-range
	/// indices, and calls made while a scroll is running, are ignored.
	/// </summary>
	public void ScrollToCellWithIndex(int index, ScrollToCellType scrollType = ScrollToCellType.Force,ScrollToCellPositionType posType = ScrollToCellPositionType.Top)
	{
		if(isAnimating)
			return ;

		if(index < 0 || index >= cellsData.Count)
		{
			return ;
		}

		var curData = cellsData[index];

		float moveTo = 0;
		// For example, with a viewport of 400 and a row at start 1000 with height 100, Top gives
		// 1000, Mid gives -200 + 1000 + 50 = 850, and Bottom gives -400 + 1100 = 700.
		switch (posType) 
		{
			case ScrollToCellPositionType.Bottom:
				moveTo = - this.viewport.rect.size.y + curData.startTrue + curData.heightTrue;
				break;
			case ScrollToCellPositionType.Mid:
				moveTo = - this.viewport.rect.size.y / 2.0f + curData.startTrue + curData.heightTrue / 2.0f;
				break;
			case ScrollToCellPositionType.Top:
				moveTo = curData.startTrue;
				break;
		}
		// The target is clamped between 0 and the last row's end minus the viewport height; when
		// all rows fit in the viewport the target is 0.
		moveTo = Mathf.Max(0,moveTo);

		float maxMoveTo = - this.viewport.rect.size.y + cellsData[cellsData.Count - 1].startTrue + cellsData[cellsData.Count - 1].heightTrue;
		if(maxMoveTo > 0)
		{
			moveTo = Mathf.Min(maxMoveTo,moveTo);
		}
		else
		{
			moveTo = 0;
		}

		float moveFrom = this.content.anchoredPosition.y;
		// Up proceeds only when the target offset is larger than the current one, and Down only
		// when it is smaller; Force always proceeds.
		switch (scrollType) 
		{
			case ScrollToCellType.Up:
				if(moveTo <= moveFrom)
				{
					return ;
				}
				break;
			case ScrollToCellType.Down:
				if(moveTo >= moveFrom)
				{
					return ;
				}
				break;
		}

		isAnimating = true;
		HDTableViewAnimate animate = new HDTableViewAnimate(animationDuration,(value,isDone)=>
		{
			this.content.anchoredPosition = new Vector2(this.content.anchoredPosition.x,value);
			if(isDone)
			{
				isAnimating = false;
			}
		},moveFrom,moveTo);
		StartCoroutine(animate.Start());
	}

	/// <summary>
	/// Runs a one-second 0-to-1 animation whose callback does nothing.
	/// </summary>
	public void AnimateTest()
	{
		float duration = 1;
		System.Action<float,bool> callback = (value,isDone)=>
		{
		};
		StartCoroutine(new HDTableViewAnimate(duration,callback).Start());
	}

	#region Private Methods

	/// <summary>
	/// Returns a pooled cell with this key after taking it out of its pool and reactivating it, or
	/// null if none is pooled.
	/// </summary>
	public HDTableViewCell cellForIdentify(string id)
	{
		if(!cellsPool.ContainsKey(id))
		{
			return null;
		}
		var pool = cellsPool[id];
		if(pool.Count <= 0)
		{
			return null;
		}
		HDTableViewCell result = pool[0];
		pool.Remove(result);
		result.SetActive(true);
		return result;
	}

	void OnValueChange(Vector2 vec)
	{
		CheckBorder();
	}

	/// <summary>
	/// Takes the lowest and highest visible indices. A still-visible edge grows outward until a row
	/// is not visible; otherwise the scan walks inward, hiding rows, until one is visible. With no
	/// visible cells, every row is tested.
	/// </summary>
	void CheckBorder()
	{
		int topIndex = -1;
		int bottomIndex = -1;
		foreach (var key in cellsActive.Keys) 
		{
			if(key < topIndex || topIndex == -1)
			{
				topIndex = key;
			}
			if(key > bottomIndex || bottomIndex == -1)
			{
				bottomIndex = key;
			}
		}

		if(topIndex != -1)
		{
			if(CheckIndex(topIndex))
			{
				for (int i =topIndex-1; i >=0; i--) 
				{
					if(!CheckIndex(i))
					{
						break;
					}
					topIndex = i;
				}
			}
			else
			{
				for (int i =topIndex+1; i < cellsData.Count; i++) 
				{
					if(CheckIndex(i))
					{
						topIndex = i;
						break;
					}
				}
			}
		}
		if(bottomIndex != -1)
		{
			if(CheckIndex(bottomIndex))
			{
				for (int i =bottomIndex+1; i < cellsData.Count; i++) 
				{
					if(!CheckIndex(i))
					{
						break;
					}
					bottomIndex = i;
				}
			}
			else
			{
				for (int i =bottomIndex-1; i >= 0; i--) 
				{
					if(CheckIndex(i))
					{
						bottomIndex = i;
						break;
					}
				}
			}
		}

		if(bottomIndex == -1 && topIndex == -1)
		{
			CheckAll();
		}
	}

	void CheckAll()
	{
		for (int i=0; i<cellsData.Count;i++) 
		{
			CheckIndex(i);
		}
	}

	bool CheckData(HDTableViewData data)
	{
		if(!cellsData.Contains(data))
		{
			return false;
		}
		int index = cellsData.IndexOf(data);
		return CheckIndex(index);
	}
	/// <summary>
	/// A row is visible when it overlaps the span from the scroll offset to that offset plus the
	/// viewport height. For example, with offset 100 and viewport 400, a row at 450 with height 50
	/// is built. Visible rows are placed with a top pivot at y = -start; other rows return their
	/// cell to the pool.
	/// </summary>
	bool CheckIndex(int index)
	{
		var data = cellsData[index];
		var isInside = (data.start <= this.content.anchoredPosition.y + this.viewport.rect.size.y
		                && data.start + data.height >= this.content.anchoredPosition.y);

		if(cellsActive.ContainsKey(index) == false)
		{
			if(isInside == true)
			{
				BuildCellWithIndex(index);
			}
		}
		else
		{
			if(isInside == false)
			{
				HideCellWithIndex(index);
			}
		}

		if(isInside)
		{
			var cell = cellsActive[index];
			cell.transform.localScale = Vector3.one;
			cell.GetComponent<RectTransform>().offsetMax = Vector2.zero;
			cell.GetComponent<RectTransform>().offsetMin = Vector2.zero;
			cell.GetComponent<RectTransform>().pivot = new Vector2(0.5f,1);
			cell.GetComponent<RectTransform>().sizeDelta = new Vector2(cell.GetComponent<RectTransform>().sizeDelta.x,data.height);
			cell.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-data.start);
			cell.SetHeight(data.height);
			
		}

		return isInside;
	}
	
	void UpdateCellDataWithIndex(int index)
	{
		for (int i=index; i<cellsData.Count;i++) 
		{
			float start = 0;
			float startTrue = 0;
			if(i > 0)
			{
				var before = cellsData[i-1];
				start = before.start + before.height;
				startTrue = before.startTrue + before.heightTrue;
			}
			cellsData[i].start = start;
			cellsData[i].startTrue = startTrue;

			CheckIndex(i);
		}

		UpdateContent();
	}

	/// <summary>
	/// Content height is where the last row ends now, plus collapsing rows at or past that end; for
	/// example, rows ending at 300 plus a deleting row at 300 with height 40 give 340.
	/// </summary>
	void UpdateContent()
	{
		var height = 0f;
		if(cellsData.Count > 0)
		{
			var lastData = cellsData[cellsData.Count - 1];
			height += lastData.start + lastData.height;
		}

		var realH = height;
		for (int i =0; i < cellsDataDelete.Count; i++) 
		{
			if(cellsDataDelete[i].start >= realH)
			{
				height += cellsDataDelete[i].height;
			}
		}

		content.sizeDelta = new Vector2(content.sizeDelta.x,height);
	}

	/// <summary>
	/// Entries are not removed one by one, since changing cellsActive while enumerating its keys
	/// would throw; the dictionary is cleared afterwards.
	/// </summary>
	void HideCells()
	{
		foreach (int key in cellsActive.Keys) 
		{
			HideCellWithIndex(key,false);
		}
		cellsActive.Clear();
	}
	void HideCellWithIndex(int index,bool autoRemove = true)
	{
		if(!cellsActive.ContainsKey(index))
		{
			return ;
		}
		var cell = cellsActive[index];
		cell.SetActive(false);
		var id = cell.Identify();

		List<HDTableViewCell> pool;
		if(cellsPool.ContainsKey(id))
		{
			pool = cellsPool[id];
		}
		else
		{
			pool = new List<HDTableViewCell>();
			cellsPool.Add(id,pool);
		}
		pool.Add(cell);

		if(autoRemove)
		{
			cellsActive.Remove(index);
		}
	}

	/// <summary>
	/// Callers check cellsActive first, because Dictionary.Add throws on an index that is already
	/// present.
	/// </summary>
	void BuildCellWithIndex(int index)
	{
		var cell = tableViewDelegate.cellForIndex(index);
		cell.SetActive(true);

		cellsActive.Add(index,cell);
		cell.transform.SetParent(this.content.transform);
		cell.transform.position = new Vector3(cell.transform.position.x,cell.transform.position.y,0);
		if(cell.GetComponent<RectTransform>() != null)
		{
			cell.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(cell.GetComponent<RectTransform>().anchoredPosition3D.x,cell.GetComponent<RectTransform>().anchoredPosition3D.y,0);
		}
	}

	/// <summary>
	/// Drag events are dropped while a scroll-to-row animation sets the position each frame.
	/// </summary>
	public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData eventData)
	{
		if(isAnimating)
			return ;
		
		base.OnBeginDrag(eventData);
	}
	public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData eventData)
	{
		if(isAnimating)
			return ;
		
		base.OnEndDrag(eventData);
	}

	public override void OnDrag(UnityEngine.EventSystems.PointerEventData eventData)
	{
		if(isAnimating)
			return ;

		base.OnDrag(eventData);
	}
	#endregion
}
