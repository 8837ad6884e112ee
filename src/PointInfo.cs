/*
 * Models one grid cell of the mining map and owns everything drawn for it. The cell's type decides
 * whether it is walkable (isReach) and hittable (isAttack). BuildGameObject records the scene
 * parent, hit points, wall-corner layout and starting fog names; BuildGameObjectNow, run at once
 * or later, instantiates the sprites or Spine object under that parent. Visibility spreads through
 * neighbour links: setActive removes this cell's fog and asks hidden neighbours to refresh theirs,
 * which can reveal them in turn. AttackMine applies miner damage, sending hits on parts of a
 * multi-cell region to their parent, and Clear tears a cell back down to ground.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;

[System.Serializable]
public class PointInfo
{
	/// <summary>
	/// Prefab path and sorting order for one wall corner sprite, computed by updateWallObject and
	/// consumed by buildWallObject.
	/// </summary>
	private struct WallStruct
	{
		public string name;
		public int order;
		
		public WallStruct(string _name, int _order)
		{
			name  = _name;
			order = _order;
		}
	}

	/// <summary>
	/// Shape of the wall sprite in each quarter of a Wall cell, filled by checkAroundInfo from
	/// which neighbours are open; None means no open side has touched that corner yet.
	/// </summary>
	public GlobalConfig.MapObjectType LeftUp  = GlobalConfig.MapObjectType.None;
	public GlobalConfig.MapObjectType LeftDown  = GlobalConfig.MapObjectType.None;
	public GlobalConfig.MapObjectType RightUp  = GlobalConfig.MapObjectType.None;
	public GlobalConfig.MapObjectType RightDown  = GlobalConfig.MapObjectType.None;
	/// <summary>
	/// aroundList is the set consulted for reachability and fog reveal. aroundAllList is also
	/// looked up with diagonal directions, and every lookup on it checks for a missing key or a
	/// null entry, so an absent neighbour counts as hidden and, for walls, as another wall.
	/// </summary>
	public Dictionary<GlobalConfig.DirectType, PointInfo> aroundList = new Dictionary<GlobalConfig.DirectType, PointInfo>();
	public Dictionary<GlobalConfig.DirectType, PointInfo> aroundAllList = new Dictionary<GlobalConfig.DirectType, PointInfo>();
	/// <summary>
	/// Fog sprites per corner: fogNames holds the prefab path chosen for each corner and fogObjs
	/// the instantiated object; both are emptied once the cell becomes visible.
	/// </summary>
	public Dictionary<GlobalConfig.DirectType, GameObject> fogObjs = new Dictionary<GlobalConfig.DirectType, GameObject>();
	private Dictionary<GlobalConfig.DirectType, string> fogNames = new Dictionary<GlobalConfig.DirectType, string>();
	
	/// <summary>
	/// Instantiated wall sprites per corner; buildWallObject reuses an existing entry by swapping
	/// its sprite instead of creating another.
	/// </summary>
	public Dictionary<GlobalConfig.DirectType, GameObject> wallObjs = new Dictionary<GlobalConfig.DirectType, GameObject>();
	private Dictionary<GlobalConfig.DirectType, WallStruct> wallStructs = new Dictionary<GlobalConfig.DirectType, WallStruct>();
	
	/// <summary>
	/// Backing field for type; assign through the property so isReach and isAttack stay in step
	/// with it.
	/// </summary>
	private GlobalConfig.PointType typePoint;
	public bool isReach = false;
	public bool isAttack = false;

	/// <summary>
	/// Guards BuildGameObjectNow so a cell is instantiated only once between calls to Clear.
	/// </summary>
	private bool isBuilt = false;

	/// <summary>
	/// 矿石类型
	/// </summary>
	public GlobalConfig.MineType typeMine;
	
	/// <summary>
	/// 坐标
	/// </summary>
	public int x;
	public int y;
	
	/// <summary>
	/// 是否可见
	/// </summary>
	public bool isActive = false;
	
	/// <summary>
	/// 显示的物体
	/// </summary>
	public GameObject gameObject;
	/// <summary>
	/// 罪人等附属物体
	/// </summary>
	public GameObject otherGameObject;
	/// <summary>
	/// 罪人等附属物体
	/// </summary>
	public GameObject otherGameObject2;
	
	/// <summary>
	/// 矿石的品质
	/// </summary>
	public GlobalConfig.QualityType typeQuality = GlobalConfig.QualityType.Common;
	
	/// <summary>
	/// 矿包的具体信息
	/// </summary>
	public MinerDataNew minerData;
	
	/// <summary>
	/// 崇拜石
	/// </summary>
	public ChestDataNew chestData;

	/// <summary>
	/// 关卡门时:门的类型
	/// </summary>
	public GlobalConfig.DoorType typeDoor;

	/// <summary>
	/// 关卡门时:可穿过的列表
	/// </summary>
	public List<Vector2> doorPassList;

	/// <summary>
	/// 这是一个大崇拜石的区域:包含的列表
	/// </summary>
	public List<PointInfo> chestList;
	
	/// <summary>
	/// 这是一个大崇拜石的一部分点:指向大崇拜石的父对象
	/// </summary>
	public PointInfo chestParent;
	
	public int userData;

	/// <summary>
	/// 下一步行进的位置
	/// </summary>
	public PointInfo parent;
	
	/// <summary>
	/// 能攻击的等级
	/// </summary>
	public int aimLevel;
	/// <summary>
	/// Maximum and remaining hit points, assigned together in BuildGameObject; hpProgress divides
	/// the second by the first.
	/// </summary>
	private ValuePower hp;
	private ValuePower hpCurrent;
	
	public bool isAimed = false;

	public PointInfo(int _x, int _y)
	{
		x = _x;
		y = _y;
	}
	
	/// <summary>
	/// Setting the type recomputes both derived flags. For example, assigning Stair makes isReach
	/// true and isAttack false, while assigning Chest gives the reverse. Because the setter
	/// overwrites isAttack, a cell switched off by AttackMine becomes hittable again if its type is
	/// reassigned to an attackable kind.
	/// </summary>
	public GlobalConfig.PointType type
	{
		get{
			return typePoint;
		}
		set{
			typePoint = value;
			
			switch(typePoint)
			{
			case GlobalConfig.PointType.Ground:
			case GlobalConfig.PointType.Stair:
			case GlobalConfig.PointType.PortalEnter:
				this.isReach = true;
				break;
			default:
				this.isReach = false;
				break;
			}
			
			switch(this.type)
			{
			case GlobalConfig.PointType.Mine:
			case GlobalConfig.PointType.Miner:
			case GlobalConfig.PointType.Chest:
			case GlobalConfig.PointType.Piece:
			case GlobalConfig.PointType.BOSS:
				isAttack = true;
				break;
			default:
				isAttack = false;
				break;
			}
		}
	}

	/// <summary>
	/// Instantiates this cell's visuals as children of gameObject, so BuildGameObject must have set
	/// gameObject first. For walls it draws from wallStructs, which updateWallObject fills. Parts
	/// of a multi-cell region (chestParent set) create nothing for Miner, Chest and BOSS, because
	/// the parent cell draws the whole object. Fog objects are created last.
	/// </summary>
	public void BuildGameObjectNow()
	{
		if (isBuilt)
		{
			return;
		}
		isBuilt = true;

		switch(this.type)
		{
		case GlobalConfig.PointType.Ground:
			break;
		case GlobalConfig.PointType.Wall:
			buildWallObject();
			break;
		case GlobalConfig.PointType.Landform:
			if (typeQuality != GlobalConfig.QualityType.None)
			{
				// The prefab path combines the map style and the quality. A Legendary landform is
				// placed half a cell to the right, so x 4 gives 4.5.
				GameObject g = (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey("Prefabs/landform_"+ ((int)GlobalGame.styleWithLayer(0)) + "_"+(int)typeQuality));
				g.transform.SetParent(gameObject.transform);
				g.transform.position = GlobalGame.pointPosition(typeQuality != GlobalConfig.QualityType.Legendary ? x : x+0.5f, y);
				g.GetComponent<SpriteRenderer>().sortingOrder = this.layer();
				this.otherGameObject = g;
			}
			break;
		case GlobalConfig.PointType.Mine:
			{
				GameObject g = null;
				if(typeMine == GlobalConfig.MineType.Diamond)
				{
					g = (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey("Prefabs/mine_"+((int)typeMine)));
				}
				else
				{
					// Diamond uses one prefab for every quality; other mines pick a prefab per
					// quality.
					g = (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey("Prefabs/mine_"+((int)typeMine)+"_"+(int)typeQuality));
				}
				g.transform.SetParent(gameObject.transform);
				g.transform.position = GlobalGame.pointPosition(x, y);

				g.GetComponent<SpriteRenderer>().sortingOrder = this.layer();
				this.otherGameObject = g;
			}
			break;
		case GlobalConfig.PointType.Piece:
			{
				GameObject g = (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey("Prefabs/pieceDiamond_"+ ((int)GlobalGame.styleWithLayer(0))));
				g.transform.SetParent(gameObject.transform);
				g.transform.position = GlobalGame.pointPosition(x, y);

				g.GetComponent<SpriteRenderer>().sortingOrder = this.layer();
				this.otherGameObject = g;
			}
			break;
		case GlobalConfig.PointType.Stair:
			{
				GameObject g = (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey("Prefabs/stair"));
				g.transform.SetParent(gameObject.transform);
				g.transform.position = GlobalGame.pointPosition(x, y);

				// -32768 is the lowest sorting order Unity accepts, so the stair draws beneath
				// every other sprite on its sorting layer.
				g.GetComponent<SpriteRenderer>().sortingOrder = -32768;
				this.otherGameObject = g;
			}
			break;
		case GlobalConfig.PointType.Miner:
			if (chestParent == null)
			{
				// The skin name is written onto the loaded prefab before it is cloned, so the
				// clone starts with the current style's skin.
				this.otherGameObject = (GameObject)GlobalResources.resourceForKey ("Prefabs/miner_" + ((int)minerData.Type));
				this.otherGameObject.GetComponent<Spine.Unity.SkeletonAnimation>().initialSkinName = GlobalGame.styleWithLayer(0).ToString();
				this.otherGameObject = (GameObject)Object.Instantiate( this.otherGameObject );
				
				// Both slot names are tinted with the quality colour when present; a skeleton may
				// have either one, neither or both.
				Spine.Slot slot = this.otherGameObject.GetComponent<Spine.Unity.SkeletonAnimation>().skeleton.FindSlot("diamond");
				if (slot != null)
				{
					slot.SetColor(GlobalGame.colorWithQuality(this.minerData.Quality));
				}
				slot = this.otherGameObject.GetComponent<Spine.Unity.SkeletonAnimation>().skeleton.FindSlot("diamond_");
				if (slot != null)
				{
					slot.SetColor(GlobalGame.colorWithQuality(this.minerData.Quality));
				}
				GlobalStatic.startAnimation(this.otherGameObject, "attack", isActive ? 0f : 1f);
				this.otherGameObject.transform.SetParent(gameObject.transform);
				
				// The final scale is the data-driven miner scale enlarged by 1.3, so 2 becomes
				// 2.6.
				float val = GlobalGame.minerScaleWithMinerData(minerData) * 1.3f;
				this.otherGameObject.transform.localScale = new Vector3(val, val, 1);
				this.otherGameObject.transform.position = GlobalGame.pointPosition(x, y);
				this.otherGameObject.GetComponent<MeshRenderer>().sortingOrder = this.layer();
			}
			break;
		case GlobalConfig.PointType.Chest:
			if (chestParent == null)
			{
				this.otherGameObject = (GameObject)GlobalResources.resourceForKey ("Prefabs/chest_" + ((int)chestData.Quality));
				this.otherGameObject = (GameObject)Object.Instantiate( otherGameObject );
				
				// The style-specific overlay is made a child of the chest body and sorts one above
				// it. It therefore moves and scales with the body and always draws on top.
				this.otherGameObject2 = (GameObject)GlobalResources.resourceForKey ("Prefabs/chest_" + ((int)chestData.Quality) + "_" + (int)GlobalGame.styleWithLayer(0));
				this.otherGameObject2 = (GameObject)Object.Instantiate( otherGameObject2 );
				this.otherGameObject2.transform.SetParent(this.otherGameObject.transform);
				this.otherGameObject2.GetComponent<SpriteRenderer>().sortingOrder = this.layer()+1;

				this.otherGameObject.transform.SetParent(gameObject.transform);
				
				float val = 3.25f;
				this.otherGameObject.transform.localScale = new Vector3(val, val, 1);
				this.otherGameObject.transform.position = GlobalGame.pointPosition(x, y);
				this.otherGameObject.GetComponent<SpriteRenderer>().sortingOrder = this.layer();
			}
			break;
		case GlobalConfig.PointType.BOSS:
			if (chestParent == null)
			{
				GlobalConfig.StyleType type = GlobalGame.styleWithLayer(0);
				GameObject g = (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey(GlobalGame.isStyleBoss()? "Prefabs/diamondBoss_"+ ((int)type) : "Prefabs/diamond_"+ ((int)type)));
				g.transform.SetParent(gameObject.transform);
				g.transform.localScale = new Vector3(3, 3, 1);
				// Raised roomHeight/100 world units above the cell centre, the same unit
				// moveTweener uses for its hop.
				g.transform.position = new Vector3(position3D().x, position3D().y + GameConfig.roomHeight/100f, 0);
				
				g.GetComponent<SpriteRenderer>().sortingOrder = this.layer();
				this.otherGameObject = g;
			}
			break;
		}
		
		// Runs after the switch for every type, so hidden cells of any kind get fog sprites; it
		// returns at once when the cell is already active.
		buildFogObject(false);
	}

	/// <summary>
	/// First stage of setup: attaches the scene object, computes the wall layout without drawing
	/// it, sets hit points from the player's total layer, and fills the fog names. Top-level Miner
	/// and Chest cells get half the boss HP for the same layer and set needPlayer, which makes
	/// AttackMine hold off while a pick is in progress. With _initNow false, the sprites wait for a
	/// later BuildGameObjectNow call.
	/// </summary>
	public void BuildGameObject(GameObject _g, bool _initNow)
	{
		gameObject = _g;
		switch(this.type)
		{
		case GlobalConfig.PointType.Ground:
			break;
		case GlobalConfig.PointType.Wall:
			// The arguments false, false keep the current corner shapes and only fill wallStructs;
			// the objects themselves are created by BuildGameObjectNow.
			updateWallObject(false, false);
			break;
		case GlobalConfig.PointType.Landform:
			break;
		case GlobalConfig.PointType.Mine:
			hp = hpCurrent = GlobalGame.mineHPWithLayer(GlobalData.user.LayerAll());
			break;
		case GlobalConfig.PointType.Piece:
			hp = hpCurrent = GlobalGame.mineHPWithLayer(GlobalData.user.LayerAll());
			break;
		case GlobalConfig.PointType.Stair:
			break;
		case GlobalConfig.PointType.Miner:
			if (chestParent == null)
			{
				needPlayer = true;
				hp = hpCurrent = GlobalGame.bossHPWithLayer(GlobalData.user.LayerAll())*0.5f;
			}
			break;
		case GlobalConfig.PointType.Chest:
			if (chestParent == null)
			{
				needPlayer = true;
				hp = hpCurrent = GlobalGame.bossHPWithLayer(GlobalData.user.LayerAll())*0.5f;
			}
			break;
		case GlobalConfig.PointType.BOSS:
			if (chestParent == null)
			{
				hp = hpCurrent = GlobalGame.bossHPWithLayer(GlobalData.user.LayerAll());
				Debug.Log("BOSS血量:"+ this.hp);
			}
			break;
		}
		buildFog();
		if (_initNow)
		{
			BuildGameObjectNow();
		}
	}

	/// <summary>
	/// Destroys every object this cell created and resets isBuilt so the cell can be built again.
	/// With onlyClearObj false it also turns the cell into Ground, which through the type setter
	/// makes it walkable and unattackable. It then detaches the cell from any multi-cell region and
	/// reveals it, letting the fog on its neighbours update. gameObject itself is left in place.
	/// </summary>
	public void Clear(bool onlyClearObj = false)
	{
		isBuilt = false;

		if (otherGameObject != null)
		{
			Object.Destroy(otherGameObject);
			otherGameObject = null;
		}
		if (otherGameObject2 != null)
		{
			Object.Destroy(otherGameObject2);
			otherGameObject2 = null;
		}
		foreach (GameObject g in fogObjs.Values)
		{
			Object.Destroy(g);
		}
		fogObjs.Clear();
		fogNames.Clear();

		foreach (GameObject g in wallObjs.Values)
		{
			Object.Destroy(g);
		}
		wallObjs.Clear();
		wallStructs.Clear();
		
		if (!onlyClearObj)
		{
			// Must come before setActive, so that neighbours reading this cell's isReach see it as
			// walkable and reveal themselves.
			type = GlobalConfig.PointType.Ground;
			chestParent = null;
			setActive();
		}
	}
	
	/// <summary>
	/// 添加到active list:这样才会响应此点的攻击
	/// </summary>
	private void addToActiveList()
	{
		// Only region parts, mines and pieces qualify, and only when at least one orthogonal
		// neighbour is walkable, so a target enclosed by rock is not registered.
		if (chestParent != null || type == GlobalConfig.PointType.Mine || type == GlobalConfig.PointType.Piece)
		{
			bool needAdd = false;
			foreach(PointInfo p in aroundList.Values)
			{
				///必须是周围能到达的点的时候,才能把此时的CBS加入计算
				if(p.isReach)
				{
					needAdd = true;
					break;
				}
			}
			if (needAdd)
			{
				GlobalGame.addPointInfoActive(this);
			}
		}
	}
	
	/// <summary>
	/// 让此点为可见状态
	/// </summary>
	public void setActive()
	{
		// Set before anything else: neighbours refreshed below may call back into this cell, and
		// the isActive checks in setActive and UpdateFog stop that recursion.
		isActive = true;
		
		// Unlike addToActiveList, this registration has no walkable-neighbour check, and it also
		// covers cells whose door type is Greedy.
		if (chestParent != null
		    || type == GlobalConfig.PointType.Mine 
		    || type == GlobalConfig.PointType.Piece 
		    || typeDoor == GlobalConfig.DoorType.Greedy)
		{
			GlobalGame.addPointInfoActive(this);
		}

		// With isActive now true, this only destroys this cell's fog objects.
		UpdateFog();
		
		///让相邻的不在可见列表的周围可见
		for(GlobalConfig.DirectType i = GlobalConfig.DirectType.Left; i <= GlobalConfig.DirectType.LeftDown; i++)
		{
			if (!aroundAllList.ContainsKey(i)) {
				continue;
			}
			PointInfo p = aroundAllList[i];

			if(p == null) continue;
			
			if (p.isActive)
			{
				continue;
			}
			// A hidden neighbour re-runs its fog logic. If this cell is one of its orthogonal
			// neighbours and is walkable, part of a region or landform, that neighbour reveals
			// itself and repeats the process, so visibility floods outward through open ground.
			p.UpdateFog();
		}
		
		
		if (type == GlobalConfig.PointType.Miner && otherGameObject != null)
		{
			// Restarts the miner's current animation with 0 as the last argument; the build-time
			// call passes 1 while the cell is hidden.
			GlobalStatic.startAnimation(otherGameObject, otherGameObject.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName, 0);
		}
	}

	/// <summary>
	/// Creates or refreshes fog sprites from fogNames. An existing object only gets its sprite
	/// swapped. A missing one is instantiated only when _onlyUpdate is false, which is the
	/// BuildGameObjectNow path, so UpdateFog never adds fog objects.
	/// </summary>
	private void buildFogObject(bool _onlyUpdate)
	{
		if (isActive) {
			return;
		}

		foreach(GlobalConfig.DirectType t in fogNames.Keys)
		{
			GameObject g = (GameObject)GlobalResources.resourceForKey (fogNames[t]);
			
			if (fogObjs.ContainsKey(t))
			{
				fogObjs[t].GetComponent<SpriteRenderer>().sprite = g.GetComponent<SpriteRenderer>().sprite;
			}
			else if (!_onlyUpdate)
			{
				g = (GameObject)Object.Instantiate (g);
				g.transform.SetParent(gameObject.transform);
				g.transform.position = GlobalGame.pointFogPosition(x, y, t);
				g.GetComponent<SpriteRenderer>().sortingOrder = 0;
				fogObjs.Add(t, g);
			}
		}
	}
	
	/// <summary>
	/// 生成此点的迷雾
	/// </summary>
	private void buildFog()
	{
		// Only hidden cells get fog. Each corner starts at index 0, and UpdateFog later picks the
		// real index from the neighbours.
		if (isActive) {
		} else {
			for(GlobalConfig.DirectType i = GlobalConfig.DirectType.LeftUp; i <= GlobalConfig.DirectType.LeftDown; i++)
			{
				if (fogNames.ContainsKey (i)) {
					fogNames[i] = "Prefabs/fog_"+0;
				} else {
					fogNames.Add (i, "Prefabs/fog_"+0);
				}
			}
		}
	}
	
	/// <summary>
	/// 更新迷雾的展示效果
	/// </summary>
	public void UpdateFog()
	{
		if (isActive)
		{
			//为空则不显示
			foreach(GameObject g in fogObjs.Values)
			{
				Object.Destroy(g);
			}
			fogObjs.Clear();
			fogNames.Clear();
			return;
		}
		
		//检查是否有可达的邻居,如果有,则此点改为可见
		foreach(PointInfo pi in aroundList.Values)
		{
			// Any active orthogonal neighbour reveals this cell immediately if it is walkable, a
			// region parent (chestList), a region part (chestParent) or landform; setActive then
			// handles the rest.
			if (pi.isActive)
			{
				if (pi.isReach || pi.chestList != null || pi.chestParent != null || pi.type == GlobalConfig.PointType.Landform)
				{
					//有可达的节点/崇拜石 => 直接改为可见点
					setActive();
					return;
				}
			}
		}
		
		// Orthogonal and diagonal visibility, used below to choose each fog corner's prefab index.
		bool left		= isAroundActive(GlobalConfig.DirectType.Left);
		bool up			= isAroundActive(GlobalConfig.DirectType.Up);

		bool leftUp		= isAroundActive(GlobalConfig.DirectType.LeftUp);
		bool leftDown	= isAroundActive(GlobalConfig.DirectType.LeftDown);
		bool right		= isAroundActive(GlobalConfig.DirectType.Right);
		bool down		= isAroundActive(GlobalConfig.DirectType.Down);
		
		bool rightUp	= isAroundActive(GlobalConfig.DirectType.RightUp);
		bool rightDown	= isAroundActive(GlobalConfig.DirectType.RightDown);
		
		// The keys are copied because assigning fogNames[t] while enumerating the dictionary
		// itself would throw.
		List<GlobalConfig.DirectType> keys = new List<GlobalConfig.DirectType>(fogNames.Keys);
		foreach (GlobalConfig.DirectType t in keys)
		{
			switch(t)
			{
			// Each corner looks at its two adjacent orthogonal sides and checks its diagonal only
			// when both sides are hidden. For LeftUp: left and up active give 5, left only gives
			// 1, up only gives 3, neither but the diagonal gives 9, otherwise 0. The other corners
			// follow the same pattern with their own indices.
			case GlobalConfig.DirectType.LeftUp:
				if (left && up)
				{
					fogNames[t] = "Prefabs/fog_"+5;
				}
				else if (left && !up)
				{
					fogNames[t] = "Prefabs/fog_"+1;
				}
				else if (!left && up)
				{
					fogNames[t] = "Prefabs/fog_"+3;
				}
				else if (!left && !up)
				{
					if (leftUp)
					{
						fogNames[t] = "Prefabs/fog_"+9;
					}
					else
					{
						fogNames[t] = "Prefabs/fog_"+0;
					}
				}
				break;
			case GlobalConfig.DirectType.LeftDown:
				if (left && down)
				{
					fogNames[t] = "Prefabs/fog_"+6;
				}
				else if (left && !down)
				{
					fogNames[t] = "Prefabs/fog_"+1;
				}
				else if (!left && down)
				{
					fogNames[t] = "Prefabs/fog_"+4;
				}
				else if (!left && !down)
				{
					if (leftDown)
					{
						fogNames[t] = "Prefabs/fog_"+10;
					}
					else
					{
						fogNames[t] = "Prefabs/fog_"+0;
					}
				}
				break;
			case GlobalConfig.DirectType.RightUp:
				if (right && up)
				{
					fogNames[t] = "Prefabs/fog_"+7;
				}
				else if (right && !up)
				{
					fogNames[t] = "Prefabs/fog_"+2;
				}
				else if (!right && up)
				{
					fogNames[t] = "Prefabs/fog_"+3;
				}
				else if (!right && !up)
				{
					if (rightUp)
					{
						fogNames[t] = "Prefabs/fog_"+11;
					}
					else
					{
						fogNames[t] = "Prefabs/fog_"+0;
					}
				}
				break;
			case GlobalConfig.DirectType.RightDown:
				if (right && down)
				{
					fogNames[t] = "Prefabs/fog_"+8;
				}
				else if (right && !down)
				{
					fogNames[t] = "Prefabs/fog_"+2;
				}
				else if (!right && down)
				{
					fogNames[t] = "Prefabs/fog_"+4;
				}
				else if (!right && !down)
				{
					if (rightDown)
					{
						fogNames[t] = "Prefabs/fog_"+12;
					}
					else
					{
						fogNames[t] = "Prefabs/fog_"+0;
					}
				}
				break;
			}
		}
		// true refreshes the sprites of fog objects that already exist without creating new ones.
		buildFogObject(true);
	}
	
	/// <summary>
	/// A missing or null neighbour counts as hidden.
	/// </summary>
	private bool isAroundActive(GlobalConfig.DirectType dir)
	{
		if (!aroundAllList.ContainsKey(dir)) {
			return false;
		}

		PointInfo _p = aroundAllList[dir];
		if(_p == null) return false;
		return _p.isActive;
	}
	
	/// <summary>
	/// Steps taken so far, counted as the number of parent links back to the start of the chain. A
	/// cell two links from a cell whose parent is null returns 2. Recursion depth equals path
	/// length, so the chain must not loop.
	/// </summary>
	public int G()
	{
		if (parent == null) {
			return 0;
		}
		
		return parent.G() + 1;
	}	
	
	/// <summary>
	/// A*-style score: estimated remaining distance plus steps already taken.
	/// </summary>
	public int Value(PointInfo aim)
	{
		return WeightValue(aim) + G();
	}
	
	/// <summary>
	/// Manhattan distance; from (1,2) to (4,6) it is 3+4 = 7.
	/// </summary>
	public int WeightValue(PointInfo aim)
	{
		return Mathf.Abs(aim.x - x) + Mathf.Abs(aim.y - y);
	}
	
	/// <summary>
	/// Diagonal steps cost 1.5 and straight steps cost 1. For dx 3 and dy 5 this gives 3*1.5 +
	/// (5-3) = 6.5.
	/// </summary>
	public float WeightValueGiant(PointInfo aim) //大世界不是直接行走，而是能走斜线
	{
		int _x = Mathf.Abs(aim.x - x);
		int _y = Mathf.Abs(aim.y - y);
		int _t = Mathf.Min(_x, _y);
		return _t*1.5f + Mathf.Max(_x, _y)-_t;
	}

	/// <summary>
	/// Remaining fraction of hit points; meaningful only after BuildGameObject has set hp for an
	/// attackable type.
	/// </summary>
	public float hpProgress()
	{
		return hpCurrent/hp;
	}
	
	public Vector2 position()
	{
		Vector3 _t = GlobalGame.pointPosition(x, y);
		return new Vector2(_t.x, _t.y);
	}
	
	public Vector3 position3D()
	{
		return position3D(Vector2.zero);
	}
	public Vector3 position3D(Vector2 add)
	{
		return GlobalGame.pointPosition(x + add.x, y + add.y);
	}

	/// <summary>
	/// Sorting order from height: y is divided by roomHeight/1000, rounded up and negated, so cells
	/// lower on screen draw in front. With roomHeight 100 the divisor is 0.1, and y 2.35 gives
	/// -CeilToInt(23.5) = -24.
	/// </summary>
	public int layer()
	{
		return -Mathf.CeilToInt(position3D().y/(GameConfig.roomHeight/1000f));
	}

	/// <summary>
	/// Same formula for an arbitrary position, so other sprites sort consistently with the cells.
	/// </summary>
	public static int layer(Vector2 pos)
	{
		return -Mathf.CeilToInt(pos.y/(GameConfig.roomHeight/1000f));
	}
	
	public override string ToString ()
	{
		return "PointInfo(x:"+x+",y:"+y+")";
	}

	/// <summary>
	/// Creates or updates one sprite per corner from wallStructs. Existing objects keep their
	/// instance and only get the new sprite; every object is re-parented, repositioned and
	/// re-sorted on each call.
	/// </summary>
	private void buildWallObject()
	{
		if (this.type != GlobalConfig.PointType.Wall && this.type != GlobalConfig.PointType.Greedy) {
			return;
		}


		foreach(GlobalConfig.DirectType t in wallStructs.Keys)
		{
			WallStruct _w = wallStructs[t];
			GameObject g = (GameObject)GlobalResources.resourceForKey (_w.name);
			if (!wallObjs.ContainsKey (t))
			{
				g = (GameObject)Object.Instantiate (g);
				wallObjs.Add(t, g);
			}
			else
			{
				wallObjs[t].GetComponent<SpriteRenderer>().sprite = g.GetComponent<SpriteRenderer>().sprite;
				g = wallObjs[t];
			}
			g.transform.SetParent(gameObject.transform);
			g.transform.position = GlobalGame.pointWallPosition(x, y, t);
			g.GetComponent<SpriteRenderer>().sortingOrder = _w.order;
		}
	}

	/// <summary>
	/// Recomputes the four corner shapes from the neighbours and stores their prefab paths and
	/// sorting orders. Without reset, shapes left by an earlier call count as already set, so an
	/// edge can turn into an outer corner. With _initNow false the data is stored but nothing is
	/// drawn.
	/// </summary>
	public void updateWallObject(bool reset = false, bool _initNow = true)
	{
		if (this.type != GlobalConfig.PointType.Wall && this.type != GlobalConfig.PointType.Greedy) {
			return;
		}
		
		if (reset) {
			this.LeftUp			= GlobalConfig.MapObjectType.None;
			this.RightUp		= GlobalConfig.MapObjectType.None;
			this.RightDown		= GlobalConfig.MapObjectType.None;
			this.LeftDown		= GlobalConfig.MapObjectType.None;
		}

		// Orthogonal sides must run before diagonals, because a diagonal only sets its corner when
		// no side has claimed it. With Left and Up both open, Left sets LeftUp to Left and Up
		// upgrades it to LeftUpOut. With only the LeftUp diagonal open, LeftUp becomes LeftUpIn.
		checkAroundInfo(GlobalConfig.DirectType.Left);
		checkAroundInfo(GlobalConfig.DirectType.Down);
		checkAroundInfo(GlobalConfig.DirectType.Right);
		checkAroundInfo(GlobalConfig.DirectType.Up);

		checkAroundInfo(GlobalConfig.DirectType.LeftDown);
		checkAroundInfo(GlobalConfig.DirectType.LeftUp);
		checkAroundInfo(GlobalConfig.DirectType.RightDown);
		checkAroundInfo(GlobalConfig.DirectType.RightUp);
		
		int style = (int)GlobalGame.styleWithLayer(0);
		// The prefab path is the map style plus the corner shape. Upper corners add 0 to the sort
		// order and lower corners add 1, so the lower half draws above the upper half.
		WallStruct _wLeftUp		= new WallStruct("Prefabs/map_"+ style +"_"+	(int)LeftUp,	wallLayerID(LeftUp,		0));
		if (!wallStructs.ContainsKey (GlobalConfig.DirectType.LeftUp)) {
			wallStructs.Add (GlobalConfig.DirectType.LeftUp, _wLeftUp);
		}
		else
		{
			wallStructs[GlobalConfig.DirectType.LeftUp] = _wLeftUp;
		}

		WallStruct _wLeftDown	= new WallStruct("Prefabs/map_"+style +"_"+	(int)LeftDown,	wallLayerID(LeftDown,	1));
		if (!wallStructs.ContainsKey (GlobalConfig.DirectType.LeftDown)) {
			wallStructs.Add (GlobalConfig.DirectType.LeftDown, _wLeftDown);
		}
		else
		{
			wallStructs[GlobalConfig.DirectType.LeftDown] = _wLeftDown;
		}

		WallStruct _wRightUp	= new WallStruct("Prefabs/map_"+style +"_"+	(int)RightUp,	wallLayerID(RightUp,	0));
		if (!wallStructs.ContainsKey (GlobalConfig.DirectType.RightUp)) {
			wallStructs.Add (GlobalConfig.DirectType.RightUp, _wRightUp);
		}
		else
		{
			wallStructs[GlobalConfig.DirectType.RightUp] = _wRightUp;
		}

		WallStruct _wRightDown	= new WallStruct("Prefabs/map_"+style +"_"+	(int)RightDown,	wallLayerID(RightDown,	1));
		if (!wallStructs.ContainsKey (GlobalConfig.DirectType.RightDown)) {
			wallStructs.Add (GlobalConfig.DirectType.RightDown, _wRightDown);
		}
		else
		{
			wallStructs[GlobalConfig.DirectType.RightDown] = _wRightDown;
		}

		if (_initNow)
		{
			buildWallObject();
		}
	}

	/// <summary>
	/// Left and Right shapes are pushed 9 orders back. With layer -24 and add 1, Left gives -32 and
	/// Up gives -23.
	/// </summary>
	public int wallLayerID(GlobalConfig.MapObjectType t, int add = 0)
	{
		switch(t)
		{
		case GlobalConfig.MapObjectType.Left:
		case GlobalConfig.MapObjectType.Right:
			return layer() + add-9;
		default:
			return layer() + add;
		}
	}

	/// <summary>
	/// Updates corner shapes for one open neighbour. Nothing changes if the neighbour is absent,
	/// null or a wall, or if this cell is not a Wall, so map edges behave like solid wall. A side
	/// sets its two corners to a straight edge, or to the outer corner if a corner is already set.
	/// A diagonal sets its corner to the inner shape only while that corner is still None.
	/// </summary>
	public void checkAroundInfo(GlobalConfig.DirectType _type)
	{
		if (!aroundAllList.ContainsKey (_type)) {
			return;
		}

		PointInfo p = aroundAllList [_type];

		//必须先判断此节点的类型
		if (this.type != GlobalConfig.PointType.Wall)
			return;
		
		if (p != null ? p.type == GlobalConfig.PointType.Wall : true)
		{
			return;
		}
		
		switch(_type)
		{
		case GlobalConfig.DirectType.Left:
			if (LeftUp == GlobalConfig.MapObjectType.None)
			{
				LeftUp		= GlobalConfig.MapObjectType.Left;
			}
			else
			{
				LeftUp		= GlobalConfig.MapObjectType.LeftUpOut;
			}
			if (LeftDown == GlobalConfig.MapObjectType.None)
			{
				LeftDown	= GlobalConfig.MapObjectType.Left;
			}
			else
			{
				LeftDown	= GlobalConfig.MapObjectType.LeftDownOut;
			}
			break;
		case GlobalConfig.DirectType.Right:
			if (RightUp == GlobalConfig.MapObjectType.None)
			{
				RightUp		= GlobalConfig.MapObjectType.Right;
			}
			else
			{
				RightUp		= GlobalConfig.MapObjectType.RightUpOut;
			}
			if (RightDown == GlobalConfig.MapObjectType.None)
			{
				RightDown	= GlobalConfig.MapObjectType.Right;
			}
			else
			{
				RightDown	= GlobalConfig.MapObjectType.RightDownOut;
			}
			break;
		case GlobalConfig.DirectType.Up:
			if (RightUp == GlobalConfig.MapObjectType.None)
			{
				RightUp		= GlobalConfig.MapObjectType.Up;
			}
			else
			{
				RightUp		= GlobalConfig.MapObjectType.RightUpOut;
			}
			if (LeftUp		== GlobalConfig.MapObjectType.None)
			{
				LeftUp		= GlobalConfig.MapObjectType.Up;
			}
			else
			{
				LeftUp		= GlobalConfig.MapObjectType.LeftUpOut;
			}
			break;
		case GlobalConfig.DirectType.Down:
			if (RightDown == GlobalConfig.MapObjectType.None)
			{
				RightDown	= GlobalConfig.MapObjectType.Down;
			}
			else
			{
				RightDown	= GlobalConfig.MapObjectType.RightDownOut;
			}
			if (LeftDown == GlobalConfig.MapObjectType.None)
			{
				LeftDown	= GlobalConfig.MapObjectType.Down;
			}
			else
			{
				LeftDown	= GlobalConfig.MapObjectType.LeftDownOut;
			}
			break;
		case GlobalConfig.DirectType.LeftUp:
			if (LeftUp == GlobalConfig.MapObjectType.None)
			{
				LeftUp		= GlobalConfig.MapObjectType.LeftUpIn;
			}
			break;
		case GlobalConfig.DirectType.RightUp:
			if (RightUp == GlobalConfig.MapObjectType.None)
			{
				RightUp		= GlobalConfig.MapObjectType.RightUpIn;
			}
			break;
		case GlobalConfig.DirectType.LeftDown:
			if (LeftDown == GlobalConfig.MapObjectType.None)
			{
				LeftDown	= GlobalConfig.MapObjectType.LeftDownIn;
			}
			break;
		case GlobalConfig.DirectType.RightDown:
			if (RightDown == GlobalConfig.MapObjectType.None)
			{
				RightDown	= GlobalConfig.MapObjectType.RightDownIn;
			}
			break;
		}
	}
	
	#region BOSS打击部分
	
	//爆炸效果
	TweenCallback callbackPunch()
	{
		// The target is captured now, so the callback punches this object even if otherGameObject
		// is later replaced or cleared.
		int stregth = 3 + 1;
		GameObject g = otherGameObject;
		return delegate() {
			DOPunch(stregth, g);
		};
	}

	private Tweener bossTweener = null;
	private bool needPlayer = false;
	
	private void sm()
	{
		bossTweener = null;
	}
	
	/// <summary>
	/// Hop animation: the object rises roomHeight/100 world units over delay, then eases down to
	/// the same distance below its start over another delay, so it ends lower than where it began.
	/// When pooling is on, the object is despawned right after the callback returns.
	/// </summary>
	private void moveTweener(GameObject gameO, bool needPlayer, System.Action<GameObject> callback, float delay)
	{			
		Vector3 point = gameO.transform.position;
		gameO.transform.DOMove(new Vector3(point.x, point.y+GameConfig.roomHeight/100f*1.0f, 0), delay).OnComplete(delegate() {
			gameO.transform.DOMove(new Vector3(point.x, point.y-GameConfig.roomHeight/100f*0.5f-GameConfig.roomHeight/100f*0.5f, 0), delay*1f).SetEase(Ease.OutSine).OnComplete(delegate() {
				if (callback != null) {
					callback(gameO);
				}
				if (GameConfig.usePool) {
					GlobalPool.objectDespawn(gameO);
				}
			});
		});
	}
	
	public void DOPunch(int stregth)
	{
		DOPunch(stregth, otherGameObject);
	}

	/// <summary>
	/// Gives no feedback for bow attackers or a null object. Camera shake scales with strength, so
	/// 1 gives 1/20 = 0.05. A boss only hops, and only when it has no SpriteRenderer. Other targets
	/// are nudged along the angle from this cell to the attacker and squashed in scale.
	/// </summary>
	public void DOPunch(int stregth, GameObject g)
	{
		if (GlobalData.playerAttack.appearance == GlobalConfig.PlayerAttackType.Bow)
		{
			return;
		}
		
		if (g == null)
		{
			return;
		}

		CameraShake.ShakeOnce(0.03f, ((float)stregth)/20f, 0.05f, 0.1f);
		if (type == GlobalConfig.PointType.BOSS)
		{
			Debug.Log("加速几次k"+this.hp);
			if(g.GetComponent<SpriteRenderer>() == null)
			{
				moveTweener(g, needPlayer, null, 0.3f);
			}
		}
		else
		{
			g.transform.DOPunchPosition(Quaternion.Euler(0, 0, GlobalGame.getAngleFrom(position(), new Vector2(GlobalData.playerAttack.x, GlobalData.playerAttack.y))) * (new Vector3(0.2f, 0, 0)), 0.1f, 4, 0.1f, false);
			g.transform.DOPunchScale(new Vector3(0.3f, 0f, 0), 0.2f, 20, 1);
		}
	}
	#endregion

	#region 挖掘部分

	/// <summary>
	/// 被矿工攻击一次, 目标死亡时返回 true (_extra: 巨人连锁/炸弹波及的附带攻击, 不震动)
	/// </summary>
	public bool AttackMine(MinerInfo attacker, bool _extra)
	{
		PointInfo p = chestParent != null ? chestParent : this;		// 大崇拜石的一部分: 攻击的是父对象
		if (!p.isAttack)
		{
			// A target that can no longer be hit is reported as dead, so the attacker moves on.
			return true;
		}

		// Damage always goes to the region parent, so every part of a multi-cell target shares one
		// pool of hit points.
		p.hpCurrent -= GlobalGame.minerAttackWithMinerData(attacker.data);
		if (!_extra && GlobalPrefs.Effect())
		{
			DOPunch(1, p.otherGameObject);
		}
		if (p.hpCurrent > new ValuePower(0) || (p.needPlayer && GlobalGame.isPick))	// 未死亡, 或正在拾取上一个
		{
			return false;
		}

		// Mines and pieces are finished locally: the game handles the loot and the cell is cleared
		// back to ground.
		switch (p.type)
		{
		case GlobalConfig.PointType.Mine:
			GlobalGame.DestoryMine(p, attacker.data);
			p.Clear(false);
			return true;
		case GlobalConfig.PointType.Piece:
			GlobalGame.DestoryPieceDiamond(p);
			p.Clear(false);
			return true;
		}

		// 矿工/宝箱/BOSS: 整片区域不再可攻击, 等服务器结果
		p.isAttack = false;
		// Taking the parent and every part out of the active list stops further hits while the
		// pick resolves.
		GlobalGame.removePointInfoActive(p);
		if (p.chestList != null)
		{
			foreach (PointInfo c in p.chestList)
			{
				c.isAttack = false;
			}
			GlobalGame.removePointInfoActive(p.chestList);
		}

		GameObject g = p.otherGameObject;		// 拾取动画接管显示对象
		switch (p.type)
		{
		case GlobalConfig.PointType.Miner:
			// Nulling the reference first means a later Clear will not destroy the object now
			// owned by the pick animation.
			p.otherGameObject = null;
			GlobalGame.pickMiner(p.minerData, p, g);
			break;
		case GlobalConfig.PointType.Chest:
			p.otherGameObject = null;
			// The overlay is a child of the chest body, so it travels with the body into the pick
			// animation.
			p.otherGameObject2 = null;
			GlobalGame.pickChest(p.chestData, p, g);
			break;
		case GlobalConfig.PointType.BOSS:
			// A boss ends the fight directly and skips the room mine-count step below.
			GlobalGame.BossOver(true);
			return true;
		}
		// 矿已挖完: 密室的发现物算作本层的下一步 (下一个密室或结算)
		if (RoomManager.roomDataMineCount <= 0)
		{
			GlobalGame.UpdateRoomDataMineCount();
		}
		return true;
	}

	/// <summary>
	/// 拾取成功: 矿工所在区域变为空地
	/// </summary>
	public void RemoveMinerData(MinerDataNew data)
	{
		// After a successful pick, the miner data is dropped and the whole region is cleared.
		minerData = null;
		ClearArea();
	}

	/// <summary>
	/// 拾取成功: 宝箱所在区域变为空地
	/// </summary>
	public void RemoveChestData(ChestDataNew data)
	{
		chestData = null;
		ClearArea();
	}

	/// <summary>
	/// Clears every part of the region first, dropping its data, then clears this cell. Each
	/// Clear(false) turns a cell into ground and reveals it.
	/// </summary>
	private void ClearArea()
	{
		if (chestList != null)
		{
			foreach (PointInfo c in chestList)
			{
				c.minerData = null;
				c.chestData = null;
				c.Clear(false);
			}
		}
		Clear(false);
	}

	/// <summary>
	/// 掉落物: 从此点弹起落下后回调 (使用对象池时是金块)
	/// </summary>
	public void Drop(string _name, System.Action<GameObject> callback)
	{
		// With pooling, a gold object is used and _name plays no part; otherwise the named prefab
		// is instantiated.
		GameObject g = GameConfig.usePool ? GlobalPool.objectWithType(GlobalPool.PrefabPoolType.gold) : (GameObject)Object.Instantiate((GameObject)GlobalResources.resourceForKey(_name));
		g.transform.position = position3D();
		// The object starts at the cell centre and hops like a boss; the callback receives the
		// object when it lands.
		moveTweener(g, needPlayer, callback, 0.3f);
	}
	#endregion
}
