/*
 * Generates a random grid map of rectangular rooms, turns it into a 2D array of PointInfo cells,
 * and offers searches over those cells. The constructor takes one of two routes. Boss maps and
 * most event maps get a fixed pair of rooms. Other maps scatter random rectangles, push them apart
 * until none overlap, link the ones that touch, and keep only rooms on routes from a chosen main
 * room. Door-guarded event rooms joined by short corridors are then attached to the outer edge.
 * AbsRoomList shifts the kept rooms into positive coordinates and allocates roomData, which
 * BuildRoomPoint, BuildStyleRoom, BuildGameObject and every search read or write. The searches
 * leave their trail in each PointInfo's parent and call ClearParent before every return, so each
 * search starts from cleared parents.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomRoom2 {

	public GameObject gameObject;//this room's map's master GameObject
	public GameObject gameObjectGround;//GameObject of ground of the room,for change scemnic.

	public GameObject gameQuad;//A GameObject which shows the world structure.
	public RoomInfo roomMain = null;//the main RoomInfo.From the main room,all rooms connected.

	/// <summary>
	/// Supplies the isXAdd and isYAdd probabilities that choose which side a room is pushed to in
	/// linedRoomList.
	/// </summary>
	GlobalConfig.MapShapeStruct mapShape;//The map shape in here.

	public GlobalConfig.MapType type;
	GlobalConfig.EventType eventType;

	/// <summary>
	/// Set by AbsRoomList to the grid width, margins included; roomData is sized x by y.
	/// </summary>
	int x;//The count of the room,x axis
	int y;//The count of the room,y axis

	/// <summary>
	/// Random.Range on ints excludes its upper bound, so randomRoomList uses lengthMax + 1 and
	/// draws each side from 1 to 5.
	/// </summary>
	int lengthMin = 1;//The min length of a room
	int lengthMax = 5;//The max length of a room
	/// <summary>
	/// A room counts as big only when both sides are at least this long.
	/// </summary>
	int lengthBig = 3;//The length of a big room

	/// <summary>
	/// The constructor overwrites this with 20 before any room is made.
	/// </summary>
	int roomCount = 100;//The room's count which will be create
	/// <summary>
	/// Recomputed in the constructor; with 20 rooms it is Max(Min(20,2), Ceil(4.0)) = 4.
	/// </summary>
	int roomCountBig = 20;//The big room's max count

	/// <summary>
	/// Indexed [x, y] in grid cells; null until AbsRoomList allocates it.
	/// </summary>
	PointInfo[,] roomData;//PointInfo of the room,store in here
	bool roadOver;

	public List<RoomInfo> roomList = new List<RoomInfo>();//all RoomInfo
	public List<RoomInfo> roomBigList = new List<RoomInfo>();//the big RoomInfo
	/// <summary>
	/// Only rooms in this list are shifted by AbsRoomList and written into roomData.
	/// </summary>
	public List<RoomInfo> roomListTrue = new List<RoomInfo>();//the RoomInfo that seem to reach

	public List<RoomInfo> roomLandformList = new List<RoomInfo>();//Landform RoomInfo

	/// <summary>
	/// Filled by RandomEvent with one outline list per direction, in DirectType order from Down to
	/// Right, and read by RandomEventRoom as posListMax[(int)dir].
	/// </summary>
	public List< List< Vector2 > > posListMax = new List< List< Vector2 > >();//the room list in max,use for find out the passable place

	public List<RoomInfo> roomPassList = new List<RoomInfo>();//The RoomInfo for path between two room
	public List<RoomInfo> roomSecretList = new List<RoomInfo>();//The RoomInfo for special

	float isX = 0.5f;/*The room placed to min-x or min-y side,or the max-x
	 	or max-y side/the probability of the side is min-x or min-y,1-x is
	 	max-x or max-y*/

	int offset = 6;//Edge alignment offset

	//Constructor
	public RandomRoom2(GlobalConfig.MapType _type = GlobalConfig.MapType.Normal,GlobalConfig.EventType _event = GlobalConfig.EventType.None) {
		type = _type;
		eventType = _event;
		// bossRoom runs the whole pipeline itself for the fixed layouts and returns true, so those
		// maps skip the random layout and BuildRoomGameObject.
		if(bossRoom()) return;
		mapShape = GlobalMath.randomWeight(GlobalConfig.randomMapShape);

		roomCount = 20;

		// With roomCount 20 this gives Max(2, 4) = 4 selected rooms.
		roomCountBig = Mathf.Max(Mathf.Min(roomCount,2),Mathf.CeilToInt(roomCount * 0.2f));

		randomRoomList();
		linedRoomList();
		// RandomEvent runs before AbsRoomList because it works in the unshifted coordinates and
		// adds rooms to roomListTrue that must be shifted with the rest.
		RandomEvent();

		AbsRoomList();

		// AbsRoomList must come first: it allocates roomData, which BuildRoomPoint writes into.
		BuildRoomPoint();
		BuildRoomGameObject();
	}
		
	//BOSS room init
	bool bossRoom() {
		// Picks the special room's centre type and size. DiamondWorld, GoldWorld and unhandled
		// event types leave it false, so the constructor falls back to the random layout;
		// unhandled types also log an error.
		bool it = false;
		int xx = 0;
		int yy = 0;
		GlobalConfig.PointType tt = GlobalConfig.PointType.Ground;
		if(type == GlobalConfig.MapType.Boss) {
			tt = GlobalConfig.PointType.BOSS;
			xx = 7;yy = 7;
			it = true;
		} else if(type == GlobalConfig.MapType.Event) {
			switch(eventType) {
			case GlobalConfig.EventType.MinerWorld:
				tt = GlobalConfig.PointType.Miner;
				xx = 5;yy = 5;
				it = true;
				break;
			case GlobalConfig.EventType.ChestWorld:
				tt = GlobalConfig.PointType.Chest;
				xx = 5;yy = 5;
				it = true;
				break;
			case GlobalConfig.EventType.GreedyDoor:
				tt = GlobalConfig.PointType.Ground;
				xx = 5;yy = 3;
				it = true;
				break;
			case GlobalConfig.EventType.DiamondWorld:
			case GlobalConfig.EventType.GoldWorld:
				break;
			case GlobalConfig.EventType.Statue:
				tt = GlobalConfig.PointType.Statue;
				xx = 5;yy = 5;
				it = true;
				break;
			case GlobalConfig.EventType.GenieEvent:
				tt = GlobalConfig.PointType.Lamp;
				xx = 5;yy = 5;
				it = true;
				break;
			default:
				Debug.LogError("随机事件未处理：" + eventType.ToString());
				break;
			}
		}

		if(!it) return it;

		// The special room gets DoorType.None, so BuildRoomPoint does not add its centre to
		// aimPointList.
		RoomInfo r2 = new RoomInfo(xx,yy);
		r2.typeRoom = GlobalConfig.RoomType.Secret;
		r2.typePoint = tt;
		r2.typeDoor = GlobalConfig.DoorType.None;
		roomSecretList.Add(r2);
		roomListTrue.Add(r2);

		// A 3x3 main room placed under the special room.
		RoomInfo r31 = new RoomInfo(3,3);
		r31.typeRoom = GlobalConfig.RoomType.Main;
		roomMain = r31;
		roomListTrue.Add(r31);

		// Each delta is taken from the room's current rect. r2's left edge lands at offset and its
		// bottom at offset + r31.y, directly on top of r31. r31's bottom lands at offset and its
		// left at offset + (r2.x - r31.x)/2. For a 7x7 boss room that is 6 + 2 = 8, so r31 spans
		// columns 8..10 under r2's columns 6..12.
		r2.Move(new Vector2(-r2.rect.x + offset,-r2.rect.y + offset + r31.y));
		r31.Move(new Vector2(-r31.rect.x + offset + (r2.x-r31.x)/2.0f,-r31.rect.y + offset));

		// For Boss maps the type is not Event, so RandomEvent still tries to attach one miner and
		// one chest room. For Statue and GenieEvent it returns without adding any.
		RandomEvent();
		AbsRoomList();

		BuildRoomPoint();

		return it;
	}

	/// <summary>
	/// Step 1:Random rooms out of the max range
	/// </summary>
	void randomRoomList() {
		for (int i = 0; i < roomCount; i++) {
			RoomInfo info = new RoomInfo(Random.Range(lengthMin,lengthMax + 1),Random.Range(lengthMin,lengthMax + 1));

			// Big rooms are pre-selected; linedRoomList later trims or pads this set to
			// roomCountBig.
			if(info.x >= lengthBig && info.y >= lengthBig) {
				info.isBig = true;
				info.isSelect = true;
				roomBigList.Add(info);
			}

			// Insertion sort keeps roomList ordered by ascending dis. A room whose dis equals
			// existing ones goes after them, and one larger than all is appended.
			bool isAdd = false;
			for (int j = 0; j < roomList.Count; j++) {
				if(info.dis < roomList[j].dis) {
					roomList.Insert(j,info);
					isAdd = true;
					break;
				}
			}
			if(!isAdd) roomList.Add(info);

		}
	}
	/// <summary>
	/// Step 2: Random rooms in the max range
	/// </summary>
	void linedRoomList() {
		for (int i = 0; i < roomList.Count; i++) {
			RoomInfo nowI = roomList[i];
			// Room 0 stays where it is; every later room is pushed against earlier ones until it
			// is clear of them.
			if(i == 0) continue;
			for (int j = 0; j < i; j++) {
				RoomInfo nowJ = roomList[j];
				// Drawn on every inner iteration, even when there is no overlap; it picks a
				// horizontal push with probability isX, otherwise a vertical one.
				bool isX = GlobalMath.isRandomDone(this.isX);
				if (isRectOverRect(nowI.rect,nowJ.rect)) {
					if(isX) {
						if(GlobalMath.isRandomDone(mapShape.isXAdd)) {
							// Moves nowI so its right edge meets nowJ's left edge. For example,
							// with nowJ.xMin 2 and nowI.xMax 4 the shift is -2. The other branches
							// align the opposite edge or the y edges the same way.
							nowI.Move (new Vector2(nowJ.rect.xMin - nowI.rect.xMax,0));
						} else {
							nowI.Move (new Vector2(nowJ.rect.xMax - nowI.rect.xMin,0));
						}
					} else {
						if(GlobalMath.isRandomDone(mapShape.isYAdd)) {
							nowI.Move (new Vector2(0,nowJ.rect.yMin - nowI.rect.yMax));
						} else {
							nowI.Move (new Vector2(0,nowJ.rect.yMax - nowI.rect.yMin));
						}
					}	
					// After any push the scan restarts at room 0, because the move can create a
					// new overlap with a room already checked. The loop ends only when nowI
					// overlaps none of rooms 0..i-1; touching edges are not an overlap here.
					j = -1;
				}
			}
		}
		//Analysis the contact between two room,from the aroundList GetSetting/(gets setting) the 
		//passable route
		foreach (RoomInfo now in roomList) {
			foreach (RoomInfo nowB in roomList) {
				if(now == nowB) continue;
				// Two rooms are neighbours when they share an edge with a positive overlap along
				// it. Strict < and > mean rooms meeting only at a corner are not linked.
				if(now.rect.xMin < nowB.rect.xMax && now.rect.xMax > nowB.rect.xMin && (now.rect.yMax == nowB.rect.yMin || now.rect.yMin == nowB.rect.yMax )) {
					now.aroundList.Add(nowB);
					nowB.aroundList.Add(now);
				} else if(now.rect.yMin < nowB.rect.yMax && now.rect.yMax > nowB.rect.yMin && (now.rect.xMax == nowB.rect.xMin || now.rect.xMin == nowB.rect.xMax )){
					now.aroundList.Add(nowB);
					nowB.aroundList.Add(now);
				}
			}
		}
				
				
		//The logic for select room. 1.set the base room. from roomBigList. 2.Analysis a
		//  stable route.Analysis base on the time of room shows on the road.
		List<RoomInfo> roomBigListNow = new List<RoomInfo>(roomBigList);
		// A negative btn means too few big rooms, so rooms are added from roomList in ascending
		// dis order. A positive btn means too many, so random ones are deselected until
		// roomCountBig remain.
		int btn = roomBigListNow.Count - roomCountBig;
		if(btn < 0) {
			foreach (RoomInfo now in roomList) {
				if(!roomBigListNow.Contains(now)) {
					roomBigListNow.Add(now);
					now.isSelect = true;
					btn++;
					if(btn == 0) break;
				}
			}
		} else if(btn > 0) {
			for (int i = 0; i < btn; i++) {
				RoomInfo now = roomBigListNow[Random.Range(0,roomBigListNow.Count)];
				now.isSelect = false;
				roomBigListNow.Remove(now);
			}
		}
		// The main room is a random member of the selected set; every other selected room is then
		// routed back to it.
		roomMain = roomBigListNow[Random.Range(0,roomBigListNow.Count)];
		roomMain.typeRoom = GlobalConfig.RoomType.Main;
		foreach (RoomInfo now in roomBigListNow) {
			if(now.typeRoom == GlobalConfig.RoomType.Main) continue;
			// Rooms already on an earlier route are skipped, because their chain to the main room
			// is already in roomListTrue.
			if(roomListTrue.Contains(now)) continue;
			List<RoomInfo> listC = new List<RoomInfo>();
			List<RoomInfo> listN = new List<RoomInfo>();
			listC.Add(roomMain);
			// Best-first search from roomMain over aroundList links, always expanding the open
			// room with the lowest G(). It stops as soon as the target enters the open list.
			while(listC.Count > 0) {
				RoomInfo R = listC[0];
				for (int i = 1; i < listC.Count; i++) {
					if(listC[i].G() < R.G()) R = listC[i];
				}
				listC.Remove(R);
				listN.Add(R);

				foreach (RoomInfo nowB in R.aroundList) {
					// The target takes R as its parent, and the rest of R's neighbours are not
					// scanned.
					if(nowB == now) {
						nowB.parent = R;
						listC.Add(nowB);
						break;
					}
					if(listN.Contains(nowB)) {
					} else if(listC.Contains(nowB)) {
						if(R.G() + 1 < nowB.G()) nowB.parent = R;
					} else {
						nowB.parent = R;
						listC.Add(nowB);
					}
				}
				if(listC.Contains(now)) break;
			}
			// A non-null parent means the target was reached. The chain ends at roomMain, whose
			// parent is never set because it is closed before any neighbour is checked, so
			// roomMain joins roomListTrue along with every room on the route.
			if(now.parent != null) {
				for (RoomInfo R = now;R != null;R = R.parent) {
					if(!roomListTrue.Contains(R)) roomListTrue.Add(R);
				}
			}
		}
	}

	/// <summary>
	/// Chooses the layout position for the random event.
	/// </summary>
	void RandomEvent() {
		Dictionary<GlobalConfig.PointType,int> dict = new Dictionary<GlobalConfig.PointType, int>();
		int numberOfMiner = 1;
		int numberOfChest = 1;
		// Normal and Boss maps get one miner and one chest room. MinerWorld and ChestWorld raise
		// their count to 3, and GreedyDoor adds a Greedy room. Any other event type returns
		// without adding rooms.
		if(type == GlobalConfig.MapType.Event) {
			switch(eventType) {
			case GlobalConfig.EventType.MinerWorld:
				numberOfMiner = 3;
				break;
			case GlobalConfig.EventType.ChestWorld:
				numberOfChest = 3;
				break;
			case GlobalConfig.EventType.GreedyDoor:
				dict.Add(GlobalConfig.PointType.Greedy,1);
				break;
			default:
				return;
			}
		}

		dict.Add(GlobalConfig.PointType.Miner,numberOfMiner);
		dict.Add(GlobalConfig.PointType.Chest,numberOfChest);

		//Initialize the extreme data of the map.
		float xMin = 0;
		float xMax = 0;
		float yMin = 0;
		float yMax = 0;
		for (int i = 0; i < roomListTrue.Count; i++) {
			RoomInfo t = roomListTrue[i];
			if(t.rect.xMin < xMin) xMin = t.rect.xMin;
			if(t.rect.yMin < yMin) yMin = t.rect.yMin;
			
			if(t.rect.xMax > xMax) xMax = t.rect.xMax;
			if(t.rect.yMax > yMax) yMax = t.rect.yMax;
		}

		//Initialize the available space queue,up to down,left to right.
		for (int i = (int)GlobalConfig.DirectType.Down; i <= (int)GlobalConfig.DirectType.Right; i++) {
			List<Vector2> l = new List<Vector2>();
			posListMax.Add(l);
				switch((GlobalConfig.DirectType)i) {
				case GlobalConfig.DirectType.Down:
				// For each column, this records the lowest bottom edge among kept rooms covering
				// it. A column no room covers keeps y 0. For example, rooms covering column 3 with
				// yMin -2 and 1 give (3, -2).
				for (int j = (int)xMin; j < xMax; j++) {
					float miniy = 0;
					bool isSet = false;
					for (int k = 0; k < roomListTrue.Count; k++) {
						RoomInfo t = roomListTrue[k];
						if(t.rect.xMin <= j && t.rect.xMax > j) {
							if(t.rect.yMin < miniy || !isSet) {
								miniy = t.rect.yMin;
								isSet = true;
							}
						}
					}
					l.Add(new Vector2(j,miniy));
				}
				break;
				case GlobalConfig.DirectType.Up:
				for (int j = (int)xMin; j < xMax; j++) {
					float maxiy = 0;
					bool isSet = false;
					for (int k = 0; k < roomListTrue.Count; k++) {
						RoomInfo t = roomListTrue[k];
						if(t.rect.xMin <= j && t.rect.xMax > j) {
							if(t.rect.yMax > maxiy || !isSet) {
								maxiy = t.rect.yMax;
								isSet = true;
							}
						}
					}
					// Subtracting 1 turns the top edge into the y of the topmost cell inside a
					// room; Right does the same for x.
					l.Add(new Vector2(j,maxiy - 1));
				}
				break;
				case GlobalConfig.DirectType.Left:
				for (int j = (int)yMin; j < yMax; j++) {
					float minix = 0;
					bool isSet = false;
					for (int k = 0; k < roomListTrue.Count; k++) {
						RoomInfo t = roomListTrue[k];
						if(t.rect.yMin <= j && t.rect.yMax > j) {
							if(t.rect.xMin < minix || !isSet) {
								minix = t.rect.xMin;
								isSet = true;
							}
						}
					}
					l.Add(new Vector2(minix,j));
				}
				break;
				case GlobalConfig.DirectType.Right:
				for (int j = (int)yMin; j < yMax; j++) {
					float maxix = 0;
					bool isSet = false;
					for (int k = 0; k < roomListTrue.Count; k++) {
						RoomInfo t = roomListTrue[k];
						if(t.rect.yMin <= j && t.rect.yMax > j) {
							if(t.rect.xMax > maxix || !isSet) {
								maxix = t.rect.xMax;
								isSet = true;
							}
						}
					}
					l.Add(new Vector2(maxix - 1,j));
				}
				break;
				}
			}

		//Try to place the random event rooms
		foreach (GlobalConfig.PointType now in dict.Keys) {
			int count = dict[now];
			for (int i = 0; i < count; i++) {
				RandomEventRoom(now);
			}
		}
	}

	#region inner class function
	void RandomEventRoom (GlobalConfig.PointType pType) {
		//The event
		RoomInfo eventRoom = new RoomInfo(5,5);
		eventRoom.typeRoom = GlobalConfig.RoomType.Secret;
		eventRoom.typePoint = pType;

		//The pass
		for (int i = Random.Range(1,3); i < 6; i++) {
			// Greedy rooms always attach on the left; other types pick one of the four directions
			// at random.
			GlobalConfig.DirectType dir = pType != GlobalConfig.PointType.Greedy ? (GlobalConfig.DirectType)Random.Range(0,4) : GlobalConfig.DirectType.Left;
			List<Vector2> p = new List<Vector2>(posListMax[(int)dir]);
			// Left and Right corridors are i wide and 1 tall; Up and Down corridors are 1 wide and
			// i tall.
			RoomInfo passRoom = new RoomInfo((int)dir == (int)GlobalConfig.DirectType.Left || dir == GlobalConfig.DirectType.Right ? i : 1,(int)dir == (int)GlobalConfig.DirectType.Left || dir == GlobalConfig.DirectType.Right ? 1 : i);
			passRoom.typeRoom = GlobalConfig.RoomType.Pass;
			passRoom.typeDoor = pType != GlobalConfig.PointType.Greedy ? GlobalConfig.DoorType.Light : GlobalConfig.DoorType.Greedy;
			passRoom.dirDoor = dir;
			eventRoom.typeDoor = passRoom.typeDoor;
			while(p.Count > 0) {
				// Outline points are tried in random order without replacement.
				Vector2 nowP = p[Random.Range(0,p.Count)];
				p.Remove(nowP);
				switch(dir) {
				case GlobalConfig.DirectType.Left:
					// The corridor's inner cell ends up at nowP.x - 1, right next to the outline
					// cell, and posDoor marks that inner cell. For i = 3 and nowP = (0, 4), the
					// corridor covers x -3..-1 at y 4, and the door is (-1, 4).
					passRoom.Move(new Vector2(nowP.x - (passRoom.rect.xMax - 1) - 1,nowP.y - passRoom.rect.yMin));
					passRoom.posDoor = nowP + Vector2.left;
					// The event room's right edge meets the corridor's left end. Its yMin is the
					// corridor's yMin - 2, so the 5-tall room is centred on the 1-tall corridor.
					// The other directions centre on x the same way.
					eventRoom.Move(new Vector2(passRoom.rect.xMin - eventRoom.rect.xMax,passRoom.rect.yMin - (eventRoom.rect.yMin + 2)));
					break;
				case GlobalConfig.DirectType.Right:
					passRoom.Move(new Vector2(nowP.x - passRoom.rect.xMin + 1,nowP.y - passRoom.rect.yMin));
					passRoom.posDoor = nowP + Vector2.right;
					eventRoom.Move(new Vector2(passRoom.rect.xMax - eventRoom.rect.xMin,passRoom.rect.yMin - (eventRoom.rect.yMin + 2)));
					break;
				case GlobalConfig.DirectType.Down:
					passRoom.Move(new Vector2(nowP.x - passRoom.rect.xMin,nowP.y - (passRoom.rect.yMax - 1) - 1));
					passRoom.posDoor = nowP + Vector2.down;
					eventRoom.Move(new Vector2(passRoom.rect.xMin - (eventRoom.rect.xMin + 2),passRoom.rect.yMin - eventRoom.rect.yMax));
					break;
				case GlobalConfig.DirectType.Up:
					passRoom.Move(new Vector2(nowP.x - passRoom.rect.xMin,nowP.y - passRoom.rect.yMin + 1));
					passRoom.posDoor = nowP + Vector2.up;
					eventRoom.Move(new Vector2(passRoom.rect.xMin - (eventRoom.rect.xMin + 2),passRoom.rect.yMax - eventRoom.rect.yMin));
					break;
				default:
					break;
				}
				
				// A placement is accepted only when three things hold: the event room touches no
				// kept room, the corridor touches exactly one kept room, and that room is neither
				// Secret nor Pass. Touching counts as overlap here.
				int count = 0;
				bool overEvent = false;
				foreach (RoomInfo now in roomListTrue) {
					if(isRectOverRect(now.rect,eventRoom.rect,true)) {
						overEvent = true;
					}
					if(isRectOverRect(now.rect,passRoom.rect,true)) {
						count++;
						if(now.typeRoom == GlobalConfig.RoomType.Secret || now.typeRoom == GlobalConfig.RoomType.Pass) {
							overEvent = true;
						}
					}
				}
				
				// On success both rooms are recorded and the method returns; if every length and
				// point fails, nothing is added.
				if(!overEvent && count == 1) {
					roomListTrue.Add(passRoom);
					roomPassList.Add(passRoom);
					roomListTrue.Add(eventRoom);
					roomSecretList.Add(eventRoom);
					
					return;
				} else {
					continue;
				}
			}
		}
	}

	/// <summary>
	/// The bounding box again includes the origin. Every kept room is shifted so the box's minimum
	/// lands at offset, and the grid adds offset cells on each side. For example, with xMin -4 and
	/// xMax 9, rooms move by +10 and x = 13 + 12 = 25.
	/// </summary>
	void AbsRoomList() {
		float xMin = 0;
		float xMax = 0;
		float yMin = 0;
		float yMax = 0;
		for (int i = 0; i < roomListTrue.Count; i++) {
			RoomInfo t = roomListTrue[i];
			if(t.rect.xMin < xMin) xMin = t.rect.xMin;
			if(t.rect.yMin < yMin) yMin = t.rect.yMin;
			
			if(t.rect.xMax > xMax) xMax = t.rect.xMax;
			if(t.rect.yMax > yMax) yMax = t.rect.yMax;
		}
		
		
		foreach (RoomInfo now in roomListTrue) {
			now.Move(new Vector2(-xMin + offset,-yMin + offset));
		}
		
		x = ((int)xMax - (int)xMin) + offset * 2;
		y = ((int)yMax - (int)yMin) + offset * 2;
		roomData = new PointInfo[x,y];
		
		for (int i = 0; i < x; i++) {
			for (int j = 0; j < y; j++) {
				roomData[i,j] = new PointInfo(i,j);
			}
		}
		
		// aroundList holds orthogonal neighbours and aroundAllList also holds diagonals, both
		// keyed by direction. Cells on the grid's border have no entries for directions that fall
		// outside it.
		for (int i = 0; i < x; i++) {
			for (int j = 0; j < y; j++) {
				PointInfo now = roomData[i,j];
				if(i > 0) {
					now.aroundAllList.Add(GlobalConfig.DirectType.Left,roomData[i - 1,j]);
					now.aroundList.Add(GlobalConfig.DirectType.Left,roomData[i - 1,j]);
					if(j > 0) {
						now.aroundAllList.Add(GlobalConfig.DirectType.LeftDown,roomData[i - 1,j - 1]);

						now.aroundAllList.Add(GlobalConfig.DirectType.Down,roomData[i,j - 1]);
						now.aroundList.Add(GlobalConfig.DirectType.Down,roomData[i,j - 1]);
					}
					if(j < y - 1) {
						now.aroundAllList.Add(GlobalConfig.DirectType.LeftUp,roomData[i - 1,j + 1]);

						now.aroundAllList.Add(GlobalConfig.DirectType.Up,roomData[i,j + 1]);
						now.aroundList.Add(GlobalConfig.DirectType.Up,roomData[i,j + 1]);
					}
				}
				if(i < x - 1) {
					now.aroundAllList.Add(GlobalConfig.DirectType.Right,roomData[i + 1,j]);
					now.aroundList.Add(GlobalConfig.DirectType.Right,roomData[i + 1,j]);
					if(j > 0) {
						now.aroundAllList.Add(GlobalConfig.DirectType.RightDown,roomData[i + 1,j - 1]);
					}
					if(j < y - 1) {
						now.aroundAllList.Add(GlobalConfig.DirectType.RightUp,roomData[i + 1,j + 1]);
					}
				}
			}
		}
	}
	/// <summary>
	/// 生成小地形,洞穴
	/// </summary>
	public void BuildStyleRoom() {
		// Writes into roomData, so it can only run after AbsRoomList.
		if(GlobalData.user.Progress < 10) return;
		for (int i = 0; i < roomListTrue.Count; i++) {
			RoomInfo now = roomListTrue[i];
			if(now.typeRoom != GlobalConfig.RoomType.Normal) continue;
			// The area sets the odds: a 4x3 room has a 12% chance of a 2x1 landform.
			int sN = now.x * now.y;
			bool isHL = now.x > 2 && now.y > 1;
			bool isHS = now.x > 1 && now.y > 1;
			if(!isHS) continue;

			if(isHL && GlobalMath.isRandomDone(sN * 0.01f) ) {
				RoomInfo rit = new RoomInfo(2,1);
				// The random row offset starts at 1, so landforms are never placed on the room's
				// bottom row.
				rit.Move(now.rect.min + new Vector2(1,0) + new Vector2(Random.Range(0,now.x - 1),Random.Range(1,now.y)));
				bool isOk = false;
				foreach (RoomInfo next in roomListTrue) {
					if(next == now) continue;
					// A spot touching any other kept room, or any earlier landform, is rejected.
					if(isRectOverRect(next.rect,rit.rect,true)) {
						isOk = true;
						break;
					}
				}
				if(!isOk) {
					foreach (RoomInfo next in roomLandformList) {
						if(isRectOverRect(next.rect,rit.rect,true)) {
							isOk = true;
							break;
						}
					}
				}

				if(!isOk) {
					roomLandformList.Add(rit);
					for (int j = (int)rit.rect.xMin; j < rit.rect.xMax; j++) {
						for (int k = (int)rit.rect.yMin; k < rit.rect.yMax; k++) {
							roomData[j,k].type = GlobalConfig.PointType.Landform;
							// Only the landform's left cell gets Legendary quality.
							roomData[j,k].typeQuality = j == (int)rit.rect.xMin ? GlobalConfig.QualityType.Legendary : GlobalConfig.QualityType.None;
						}
					} 
				}
			}
			for (int j = 0; j < 3; j++) {
				// Three tries with falling odds. For a 12-cell room these are 54%, 36% and 18%,
				// and try j gives quality (QualityType)(j + 1).
				if(GlobalMath.isRandomDone(sN * 0.015f * (3-j)) ) {
					RoomInfo rit = new RoomInfo(1,1);
					rit.Move(now.rect.min + new Vector2(Random.Range(0,now.x),Random.Range(1,now.y)));
					
					bool isOk = false;
					foreach (RoomInfo next in roomListTrue) {
						if(next == now) continue;
						if(isRectOverRect(next.rect,rit.rect,true)) {
							isOk = true;
							break;
						}
					}
					if(!isOk) {

						foreach (RoomInfo next in roomLandformList) {
							if(isRectOverRect(next.rect,rit.rect,true)) {
								isOk = true;
								break;
							}
						}
					}
					
					if(!isOk) {
						roomLandformList.Add(rit);
						for (int l = (int)rit.rect.xMin; l < rit.rect.xMax; l++) {
							for (int k = (int)rit.rect.yMin; k < rit.rect.yMax; k++) {
								roomData[l,k].type = GlobalConfig.PointType.Landform;
								roomData[l,k].typeQuality = (GlobalConfig.QualityType)(j + 1);
							}
						} 
					}
				}
			}
		}
	}
	/// <summary>
	/// 生成RoomInfo上的地形
	/// </summary>
	public void BuildRoomPoint() {
		for (int i = 0; i < roomListTrue.Count; i++) {
			RoomInfo now = roomListTrue[i];
			for (int j = (int)now.rect.xMin; j < now.rect.xMax; j++) {
				for (int k = (int)now.rect.yMin; k < now.rect.yMax; k++) {
					switch(now.typeRoom) {
					case GlobalConfig.RoomType.Pass:
						// Inside the switch, continue moves to the next k, so corridor cells keep
						// their existing type here.
						continue;
					case GlobalConfig.RoomType.Secret:
					case GlobalConfig.RoomType.Main:
						roomData[j,k].type = GlobalConfig.PointType.Ground;
						continue;
					case GlobalConfig.RoomType.Normal:
						// Landform cells written by BuildStyleRoom are not overwritten with mines.
						if(roomData[j,k].type == GlobalConfig.PointType.Landform) continue;
						switch(eventType) {
						case GlobalConfig.EventType.DiamondWorld:
							roomData[j,k].type = GlobalConfig.PointType.Mine;
							roomData[j,k].typeMine = GlobalConfig.MineType.Diamond;
							float qualityValueD = GlobalGame.valueWithBuffItem(GlobalConfig.ItemBuffType.Lucky) * GlobalGame.valueWithBuff(GlobalConfig.BuffType.Lucky) - 1;
							// The event worlds pass 5 times the Lucky product to randomQuality,
							// while the default case passes the product minus 1. With both factors
							// at 1, that is 5 versus 0.
							roomData[j,k].typeQuality = GlobalGame.randomQuality(5 * (qualityValueD + 1));
							GlobalGame.roomDataMineCount++;
							break;
						case GlobalConfig.EventType.GoldWorld:
							roomData[j,k].type = GlobalConfig.PointType.Mine;
							roomData[j,k].typeMine = GlobalConfig.MineType.Gold;
							float qualityValueG = GlobalGame.valueWithBuffItem(GlobalConfig.ItemBuffType.Lucky) * GlobalGame.valueWithBuff(GlobalConfig.BuffType.Lucky) - 1;
							roomData[j,k].typeQuality = GlobalGame.randomQuality(5 * (qualityValueG + 1));
							GlobalGame.roomDataMineCount++;
							break;
						default:
							roomData[j,k].type = GlobalConfig.PointType.Mine;
							roomData[j,k].typeMine = GlobalGame.randomMineTypeWithLayerAndBuff();
							float qualityValue = GlobalGame.valueWithBuffItem(GlobalConfig.ItemBuffType.Lucky) * GlobalGame.valueWithBuff(GlobalConfig.BuffType.Lucky) - 1;
							roomData[j,k].typeQuality = GlobalGame.randomQuality(qualityValue);
							GlobalGame.roomDataMineCount++;
							//Only for test
							if(GlobalConfig.veltatiaTest) {
								roomData[j,k].typeMine = GlobalConfig.MineType.Gold;
								roomData[j,k].typeQuality = GlobalConfig.QualityType.Legendary;
							}
							break;
						}
						break;
					}
				}
			}
		}
		//Door room
		foreach (RoomInfo now in roomPassList) {
			// posDoor is the corridor's inner cell next to the kept rooms; it becomes Ground and
			// is registered in passPointList.
			PointInfo nowD = roomData[(int)now.posDoor.x,(int)now.posDoor.y];
			nowD.typeDoor = now.typeDoor;
			nowD.doorPassList = new List<PointInfo>();

			nowD.type = GlobalConfig.PointType.Ground;
			GlobalGame.passPointList.Add(nowD);

			// doorPassList starts at the door cell and runs along the corridor toward the event
			// room, for every direction.
			switch(now.dirDoor) {
			case GlobalConfig.DirectType.Left:
				for (int i = (int)now.rect.xMax - 1; i >= now.rect.xMin; i--) {
					nowD.doorPassList.Add(roomData[i,(int)now.rect.yMin]);
				}
				break;
			case GlobalConfig.DirectType.Right:
				for (int i = (int)now.rect.xMin; i <= now.rect.xMax - 1; i++) {
					nowD.doorPassList.Add(roomData[i,(int)now.rect.yMin]);
				}
				break;
			case GlobalConfig.DirectType.Down:
				for (int i = (int)now.rect.yMax - 1; i >= now.rect.yMin; i--) {
					nowD.doorPassList.Add(roomData[(int)now.rect.xMin,i]);
				}
				break;
			case GlobalConfig.DirectType.Up:
				for (int i = (int)now.rect.yMin; i <= now.rect.yMax - 1; i++) {
					nowD.doorPassList.Add(roomData[(int)now.rect.xMin,i]);
				}
				break;
			}
		}
		//Secret room
		foreach (RoomInfo now in roomSecretList) {
			// The centre cell of a 5x5 room at (6, 6) is (8, 8), since the centre 8.5 is
			// truncated.
			PointInfo nowD = roomData[(int)now.rect.center.x,(int)now.rect.center.y];
			nowD.type = now.typePoint;
			switch(now.typePoint) {
			case GlobalConfig.PointType.Ground:
				// Ground-centred rooms skip the 3x3 block setup and aimPointList.
				continue;
			case GlobalConfig.PointType.Chest:
				nowD.chestData = GlobalGame.randomChestData(GlobalConfig.QualityType.None);
				break;
			case GlobalConfig.PointType.Miner:
				nowD.minerData = GlobalGame.randomMinerData(GlobalConfig.QualityType.None
				                                            ,eventType == GlobalConfig.EventType.MinerWorld ? 0.25f : 0);
				break;
			case GlobalConfig.PointType.Greedy:
				if(GlobalMath.isRandomDone(0.35f)) {
					float scalec = GameConfig.countScaleOfCoreByQuality[GlobalData.coreDic[GlobalConfig.CoreType.CoreTreasureMap].Quality];
					GlobalConfig.QualityType qc = GlobalGame.randomQuality(scalec);
					// Any roll other than Common is raised to Legendary, and Common becomes Epic.
					qc = qc != GlobalConfig.QualityType.Common ? GlobalConfig.QualityType.Legendary : GlobalConfig.QualityType.Epic;
					nowD.chestData = GlobalGame.randomChestData(qc);
					nowD.type = GlobalConfig.PointType.Chest;
				} else {
					float scalem = GameConfig.countScaleOfCoreByQuality[GlobalData.coreDic[GlobalConfig.CoreType.CoreDiary].Quality];
					GlobalConfig.QualityType qm = GlobalGame.randomQuality(scalem);
					qm = qm != GlobalConfig.QualityType.Common ? GlobalConfig.QualityType.Legendary : GlobalConfig.QualityType.Epic;
					nowD.minerData = GlobalGame.randomMinerData(qm,0.4f);
					nowD.type = GlobalConfig.PointType.Miner;
				}
				break;
			case GlobalConfig.PointType.BOSS:
				nowD.typeQuality = GlobalConfig.QualityType.None;
				GlobalGame.bossPoint = nowD;
				break;
			default:
				nowD.typeQuality = GlobalGame.randomQuality(GlobalGame.valueWithBuffItem(GlobalConfig.ItemBuffType.Lucky) * GlobalGame.valueWithBuff(GlobalConfig.BuffType.Lucky) - 1);
				break;
			}

			// All neighbours in aroundAllList copy the centre's type, quality and data and point
			// back to it, so the special object fills a 3x3 block.
			nowD.chestList = new List<PointInfo>();
			foreach (PointInfo P in nowD.aroundAllList.Values) {
				nowD.chestList.Add(P);
				P.type = nowD.type;
				P.typeQuality = nowD.typeQuality;
				P.chestParent = nowD;
				P.minerData = nowD.minerData;
				P.chestData = nowD.chestData;
			}
			if(now.typeDoor != GlobalConfig.DoorType.None) {
				GlobalGame.aimPointList.Add(nowD);
			}
		}
	}

	public void BuildRoomGameObject () {
		gameQuad = new GameObject();
		// This mutates roomList, so a second call would add the secret and corridor rooms again.
		roomList.AddRange(roomSecretList);
		roomList.AddRange(roomPassList);
		foreach (RoomInfo now in roomList) {
			GameObject a = GameObject.Instantiate(Resources.Load("Prefabs/Quad")) as GameObject;
			a.transform.SetParent(gameQuad.transform);
			a.transform.localScale = new Vector2(now.rect.width,now.rect.height);
			a.transform.position = new Vector3(now.pos.x,now.pos.y,-1);
			// Colours follow a fixed order: main first, then selected, then kept. Corridor and
			// special rooms are recoloured below and drawn at z -2, in front of the others at -1.
			if(now.isMain) {
				a.GetComponent<MeshRenderer>().material.color = Color.yellow;
			} else if(now.isSelect) {
				a.GetComponent<MeshRenderer>().material.color = Color.red;
			} else if(roomListTrue.Contains(now)) {
				a.GetComponent<MeshRenderer>().material.color = Color.blue;
			} else {
				a.GetComponent<MeshRenderer>().material.color = Color.gray;
			}
			if(now.typeRoom == GlobalConfig.RoomType.Pass) {
				if(now.typeDoor == GlobalConfig.DoorType.Light) {
					a.GetComponent<MeshRenderer>().material.color = Color.white;
				} else {
					a.GetComponent<MeshRenderer>().material.color = Color.green;
				}
				a.transform.position = new Vector3(now.pos.x,now.pos.y,-2);

			} else if(now.typeRoom == GlobalConfig.RoomType.Secret) {
				a.GetComponent<MeshRenderer>().material.color = Color.green;
				a.transform.position = new Vector3(now.pos.x,now.pos.y,-2);
			}
		}
	}
	//use for scemnic and special event
	public void BuildGameObject (GameObject _g,GameObject _gr) {
		gameObject = _g;
		if(gameObject == null) {
			gameObject = new GameObject("map");
		}
		gameObject.transform.localPosition = Vector3.zero;
		
		gameObjectGround = _gr;
		if(gameObjectGround == null) {
			gameObjectGround = GameObject.Instantiate(GlobalResources.resourceForKey("Prefabs/ground_" + ((int)GlobalGame.styleWithLayer(0)).ToString())) as GameObject;
			gameObjectGround.transform.SetParent(gameObject.transform);
		}
		// Each cell spans roomWidth/100 by roomHeight/100 world units. Dividing by 200 puts the
		// ground's centre at half the grid size, so it covers the whole grid, and z 10 places it
		// behind the cells.
		gameObjectGround.transform.localPosition = new Vector3(x*GameConfig.roomWidth/200f,y * GameConfig.roomHeight/200f,10);
		gameObjectGround.transform.localScale = new Vector3(x*GameConfig.roomWidth /100f,y * GameConfig.roomHeight/100f);
		// The texture repeats once per 5 world units of ground.
		gameObjectGround.GetComponent<MeshRenderer>().material.SetTextureScale("_MainTex",gameObjectGround.transform.localScale/5);
		
		// Every cell builds its own GameObject under the map root.
		for (int i = 0; i < x; i++) {
			for (int j = 0; j < y; j++) {
				PointInfo now = roomData[i,j];
				now.BuildGameObject(gameObject);
			}
		}
	}

	public PointInfo randomPointInRoom(RoomInfo r) {
		if(r == null) return null;
		// Picks a uniformly random cell inside the room's rect.
		return roomData[(int)r.rect.x + Random.Range(0,(int)r.rect.width),(int)r.rect.y + Random.Range(0,(int)r.rect.height)];
	}

	public PointInfo randomGround () {
		// Collects every Ground cell and returns one at random, or null when there are none.
		List<PointInfo> l = new List<PointInfo>();
		for (int i = 0; i < x; i++) {
			for (int j = 0; j < y; j++) {
				PointInfo now = roomData[i,j];
				if(now == null) continue;
				if(now.type == GlobalConfig.PointType.Ground) {
					l.Add(now);
				}
			}
		}
		if(l.Count > 0) {
			return l[Random.Range(0,l.Count)];
		}
		return null;
	}

	public List<PointInfo> roadList (PointInfo start,int offset = 0) {
		if(start == null) return null;

		// The start must be both reachable and active; otherwise an error is logged and null is
		// returned.
		if(!start.isReach || !start.isActive) {
			Debug.LogError("起点不可到达或不可见");
			return null;
		}

		List<PointInfo> l1 = GlobalGame.getPointInfoNearest(start,offset == 0);
		if(l1.Count <= 0) return null;
		
		List<PointInfo> l2 = new List<PointInfo>();
		int counts = 0;
		for (int i = 0; i < l1.Count; i++) {
			PointInfo t = l1[i];
			// With a non-zero offset, candidates whose WeightValue exceeds the last candidate's by
			// more than offset are moved to the end. counts keeps them from being rotated again
			// once the loop reaches them.
			if(offset != 0 && t.WeightValue(start) > (l1[l1.Count - 1].WeightValue(start) + offset) && i < l1.Count - counts) {
				counts++;
				l1.Remove(t);
				l1.Add(t);
				i--;
				continue;
			}
			bool isHave = false;
			// A candidate with no reachable orthogonal neighbour is skipped.
			foreach (PointInfo next in t.aroundList.Values) {
				if(next.isReach) {
					isHave = true;
					break;
				}
			}
			if( !isHave ) continue;
			
			// Aimed candidates get an aimLevel by type. Stair gets 0, special objects get -1, and
			// anything else gets 1.
			if(t.isAimed) {
				switch(t.type) {
				case GlobalConfig.PointType.Stair:
					t.aimLevel = 0;
					break;
				case GlobalConfig.PointType.Miner:
				case GlobalConfig.PointType.Chest:
				case GlobalConfig.PointType.BOSS:
				case GlobalConfig.PointType.Statue:
				case GlobalConfig.PointType.StatueAttack:
				case GlobalConfig.PointType.Lamp:
					t.aimLevel = -1;
					break;
				default:
					t.aimLevel = 1;
					break;
				}
				l2.Add(t);
			}
			PointInfo next2 = null;
			if(!t.isAimed) {
				next2 = t;
			} else {
				// Each aimed candidate triggers a scan that picks the first aimLevel 0 entry and
				// decrements the ones before it. So a Stair is picked at once, a level-1 point is
				// picked on the next aimed candidate's scan, and a -1 point only falls further and
				// is never picked here.
				for (int j = 0; j < l2.Count; j++) {
					if(l2[j].aimLevel == 0) {
						next2 = l2[j];
						break;
					}
					l2[j].aimLevel--;
				}
			}

			if(next2 != null) {
				List<PointInfo> l3 = roadList(start,next2);
				if(l3 != null) {
					return l3;
				} else {
					Debug.LogError(next2.x + "-" + next2.y + "，无可到达路径");
				}
			}
		}
		
		// If nothing was routed, a random aimed candidate is tried as a last resort; this can
		// still return null.
		if(l2.Count > 0) {
			return roadList(start,l2[Random.Range(0,l2.Count)]);
		}
		return null;
	}

	List<PointInfo> roadListByEnd (PointInfo end) {
		List<PointInfo> l = new List<PointInfo>();
		// Walks parent links from end; ClearParent then resets every cell.
		for (PointInfo t = end; t != null; t = t.parent) {
			l.Add(t);
		}
		ClearParent();
		return l;
	}

	public List<PointInfo> roadList(PointInfo start,PointInfo end) {
		if(start == null || end == null) return null;

		//Analysis
		List<PointInfo> l1 = new List<PointInfo>();
		l1.Add(end);
		List<PointInfo> list = new List<PointInfo>();
		while(l1.Count > 0) {
			PointInfo R = l1[0];
			List<PointInfo> lr = new List<PointInfo>();
			for (int i = 1; i < l1.Count; i++) {
				// The open point with the smallest Value(start) is expanded, with a random choice
				// among tied points collected in lr.
				if(l1[i].Value(start) < R.Value(start)) {
					R = l1[i];
					lr.Clear();
					lr.Add(R);
				} else if(l1[i].Value(start) == R.Value(start)) {
					lr.Add(l1[i]);
				}
			}
			if(lr.Count > 1) R = lr[Random.Range(0,lr.Count)];
			l1.Remove(R);
			list.Add(R);

			List<PointInfo> lr2 = aroundPoints(R);
			while(lr2.Count > 0) {
				PointInfo p = lr2[Random.Range(0,lr2.Count)];
				lr2.Remove(p);
				// start is accepted even if it is not marked reachable; every other point must be
				// reachable.
				if(p == start) {
					p.parent = R;
					l1.Add(p);
					break;
				}
				if(!p.isReach) continue;
				if(list.Contains(p)) continue;
				// An open point is re-parented when going through R is cheaper by G().
				if(l1.Contains(p)) {
					if(R.G() + 1 < p.G()) p.parent = R;
				} else {
					p.parent = R;
					l1.Add(p);
				}
			}

			if(l1.Contains(start)) break;
		}
		// A start with no parent means no route exists; parents are cleared before returning null.
		if(start.parent == null) {
			ClearParent();
			return null;
		}

		List<PointInfo> r = new List<PointInfo>();
		// Inserting at 0 while walking from start puts end first, so the list runs from end to
		// start.
		for (PointInfo t = start; t != null; t = t.parent) {
			r.Insert(0,t);
		}
		ClearParent();
		return r;
	}

	public PointInfo randomActiveMine() {
		// Returns a random active Mine cell, or null if there is none.
		List<PointInfo> l = new List<PointInfo>();
		for (int i = 0; i < x; i++) {
			for (int j = 0; j < y; j++) {
				PointInfo now = roomData[i,j];
				if(now == null) continue;
				if(now.isActive && now.type == GlobalConfig.PointType.Mine) {
					l.Add(now);
				}
			}
		}
		if(l.Count > 0) {
			return l[Random.Range(0,l.Count)];
		}
		return null;
	}

	public PointInfo nearestMinePointInfo(PointInfo start,bool isFly = false) {
		if(start == null) return null;

		// Expands outward from start, a ring at a time: every open point with the lowest G() is
		// closed together.
		List<PointInfo> l1 = new List<PointInfo>();//open
		List<PointInfo> l2 = new List<PointInfo>();//close
		List<PointInfo> l3 = new List<PointInfo>();//aroundEr
		List<PointInfo> l4 = new List<PointInfo>();
		l1.Add(start);
		while(l1.Count > 0) {
			PointInfo R = l1[0];
			List<PointInfo> lr = new List<PointInfo>();
			for (int i = 0; i < l1.Count; i++) {
				if(l1[i].G() < R.G()) {
					R = l1[i];
					lr.Clear();
					lr.Add(R);
				} else if(l1[i].G() == R.G()) {
					lr.Add(l1[i]);
				}
			}

			for (int j = 0; j < lr.Count; j++) {
				R = lr[j];
				l1.Remove(R);
				l2.Add(R);
				List<PointInfo> list = aroundPoints(R);
				foreach (PointInfo next in list) {
					if(l2.Contains(next)) continue;
					if(l1.Contains(next)) continue;
					
					if(next.isActive) {
						// Active target types are recorded and never expanded through. Non-aimed
						// ones go to l4, and aimed ones go to l3 with an aimLevel.
						if(next.type == GlobalConfig.PointType.Mine || next.type == GlobalConfig.PointType.Piece
						   || next.type == GlobalConfig.PointType.BOSS || next.type == GlobalConfig.PointType.Stair
						   || next.type == GlobalConfig.PointType.Miner) {
							if(next.isAimed) {
								l3.Add(next);
								switch(next.type) {
								case GlobalConfig.PointType.Stair:
									next.aimLevel = 0;
									break;
								case GlobalConfig.PointType.Miner:
								case GlobalConfig.PointType.BOSS:
									next.aimLevel = -1;
									break;
								default:
									next.aimLevel = 1;
									break;
								}
							} else {
								l4.Add(next);
							}
							
							continue;
						} else if(!next.isReach && !isFly) {
							continue;
						}
					} else if(!isFly) {
						continue;
					}
					
					next.parent = R;
					l1.Add(next);
				}
			}
			// After a ring, any non-aimed target found so far wins, chosen at random.
			if(l4.Count > 0) {
				ClearParent();
				return l4[Random.Range(0,l4.Count)];
			}
			
			// Otherwise the first aimed target at level 0 is returned, and the others are
			// decremented. An aimed Stair is returned after its own ring, and a level-1 target
			// after one more ring.
			if(l3.Count > 0) {
				for (int i = 0; i < l3.Count; i++) {
					PointInfo ll = l3[i];
					if(ll.aimLevel == 0) {
						ClearParent();
						return ll;
					}
					ll.aimLevel--;
				}
			}
		}
		ClearParent();
		// When the whole area is exhausted, a random aimed target is returned, or null.
		if(l3.Count > 0) {
			return l3[Random.Range(0,l3.Count)];
		}
		return null;
	}

	public void ClearParent() {
		// Every search stores its route in parent, and this resets it across the whole grid.
		for (int i = 0; i < x;i++) {
			for (int j = 0; j < y; j++) {
				PointInfo p = roomData[i,j];
				if(p != null) p.parent = null;
			}
		}
	}

	public void Clear() {
		for (int i = 0; i < x;i++) {
			for (int j = 0; j < y; j++) {
				PointInfo p = roomData[i,j];
				// Calls Clear(true) on every non-null cell.
				if(p != null) p.Clear(true);
			}
		}
	}

	public List<PointInfo> aroundPoints (PointInfo p) {
		if(p == null) return null;

		List<PointInfo> l = new List<PointInfo>();
		// Returns the in-bounds orthogonal neighbours in the order left, right, up, down.
		if(p.x > 0) l.Add(roomData[p.x-1,p.y]);
		if(p.x < x - 1) l.Add(roomData[p.x+1,p.y]);
		if(p.y < y - 1) l.Add(roomData[p.x,p.y+1]);
		if(p.y > 0) l.Add(roomData[p.x,p.y-1]);

		return l;
	}

	/// <summary>
	/// Input world position return the PointInfo in the position.
	/// </summary>
	/// <returns>The with world position.</returns>
	/// <param name="pos">Position.</param>
	public PointInfo pointWithWorldPosition(Vector3 pos){
		// Floors the position divided by the cell size. For a cell size of 1, x 3.7 maps to column
		// 3; positions outside the grid return null.
		int xp = Mathf.FloorToInt(pos.x/(GameConfig.roomWidth/100f));
		int yp = Mathf.FloorToInt(pos.y/(GameConfig.roomHeight/100f));
		if(xp >= 0 && xp <= x - 1 && yp >= 0 && yp <= y - 1) return roomData[xp,yp];
		return null;
	}

	//Tell the rect r1 is over with rect r2.You can special aroundIsOver paramater true,so
	//the rect contact with each other will return true.
	bool isRectOverRect(Rect r1,Rect r2,bool aroundIsOver=false) {
		// Builds the bounding box of both rects, then compares its span with the sum of their
		// sizes.
		float xMin = 0;
		float yMin = 0;
		float xMax = 0;
		float yMax = 0;
		if(r1.x < r2.x) xMin = r1.x;
		else xMin = r2.x;
		if(r1.y < r2.y) yMin = r1.y;
		else yMin = r2.y;

		if(r1.x + r1.width > r2.x + r2.width) xMax = r1.x + r1.width;
		else xMax = r2.x + r2.width;
		if(r1.y + r1.height > r2.y + r2.height) yMax = r1.y + r1.height;
		else yMax = r2.y + r2.height;
		// For r1 at x 0 with width 2 and r2 at x 2 with width 3, the span is 5, which equals 2 +
		// 3. The strict check reports no overlap, but with aroundIsOver touching edges and corners
		// count as overlap.
		if(aroundIsOver) {
			if(xMax - xMin > r1.width + r2.width || yMax - yMin > r1.height + r2.height) return false;
		} else {
			if(xMax - xMin >= r1.width + r2.width || yMax - yMin >= r1.height + r2.height) return false;
		}
		return true;
	}
	#endregion
}
