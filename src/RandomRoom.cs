/*
 * Builds a random tile map of rectangular rooms for one level and exposes it as the PointInfo grid
 * roomData plus lists of special points. The constructor runs a fixed pipeline. Either bossRoom
 * lays out a fixed event room above a small main room, or randomRoomList creates sized rooms
 * sorted by dis, linedRoomList pushes them apart, links neighbours and keeps only rooms on search
 * paths from roomMain, and BuildStyleRoom adds landform cells. In both paths RandomEvent hangs
 * secret rooms off the outline through one-cell-wide passages, AbsRoomList shifts everything to
 * positive coordinates and allocates the grid, and BuildRoomPoint fills cells with mines, ground,
 * doors and secret contents. roomListTrue is the shared state that every stage after selection
 * reads and extends.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomRoom {

    /// <summary>
    /// The room the paths grow from; in the normal path it is picked from the selected rooms, in
    /// bossRoom it is the 3×3 room placed under the event room.
    /// </summary>
    public RoomInfo roomMain;

    //边长范围
    private int lengthMin = 1;
    private int lengthMax = 5;
    /// <summary>
    /// A room with both sides at or above this length is marked big; with the early-progress 3×3
    /// size every room qualifies.
    /// </summary>
    private int lengthBig = 3;

	/// <summary>
	/// Replaced in the constructor by countOfMapWithLayer unless bossRoom returns first.
	/// </summary>
	private int roomCount = 100;

    /// <summary>
    /// Target number of selected rooms that paths are built to.
    /// </summary>
    private int roomCountBig = 20;
    /// <summary>
    /// Every generated room, kept in ascending dis order by randomRoomList.
    /// </summary>
    private List<RoomInfo> roomList = new List<RoomInfo>();
	/// <summary>
	/// Rooms with both sides at least lengthBig; the starting pool for selection.
	/// </summary>
	private List<RoomInfo> roomBigList = new List<RoomInfo>();
	/// <summary>
	/// Rooms that end up in the map: path rooms first, then passages and secret rooms appended by
	/// RandomEventRoom; every later stage reads this list.
	/// </summary>
	private List<RoomInfo> roomListTrue = new List<RoomInfo>();
	/// <summary>
	/// Landform rectangles already placed, so each new one is tested against them.
	/// </summary>
	private List<RoomInfo> roomLandformList = new List<RoomInfo>();
	//矩形边缘检测容差值
	private float isX = 0.5f;
	//偏移
	private int offset = 6;

    /// <summary>
    /// Boss maps and the event types handled in bossRoom skip normal generation.
    /// </summary>
    public GlobalConfig.MapType type;

    //最大值辅助线坐标点
	private List<List<Vector2>> posListMax = new List<List<Vector2>>();

    //传送门辅助列表
	private List<RoomInfo> roomPassList = new List<RoomInfo>();
    //密室辅助列表
    private List<RoomInfo> roomSecretList = new List<RoomInfo>();

    private GlobalConfig.EventType eventType;
	/// <summary>
	/// Order matters: eventType must be set before bossRoom, which switches on it; roomData only
	/// exists after AbsRoomList, so BuildStyleRoom and BuildRoomPoint follow it; BuildRoomPoint
	/// runs after BuildStyleRoom so it can skip landform cells.
	/// </summary>
	public RandomRoom(GlobalConfig.MapType _type = GlobalConfig.MapType.Normal, 
        GlobalConfig.EventType _event = GlobalConfig.EventType.None){
        type = _type;
        eventType = _event;
        if(bossRoom()){
            return;
        }
        
        roomCount = countOfMapWithLayer(eventType);
		
		// Early progress fixes every room at 3×3.
		if(GlobalData.user.Progress <= 9){
			lengthMin = 3;
			lengthMax = 3;
		}
		// At least a fifth of the rooms, rounded up, and never fewer than two unless roomCount is
		// smaller: roomCount 15 gives max(2, 3) = 3, roomCount 2 gives max(2, 1) = 2.
		roomCountBig = Mathf.Max(Mathf.Min(roomCount, 2), Mathf.CeilToInt(roomCount * 0.2f));

		randomRoomList();
		linedRoomList();
        RandomEvent();
		AbsRoomList();
		BuildStyleRoom();
		BuildRoomPoint();


	}

    /// <summary>
    /// Progress up to 9 always gives 2 rooms; otherwise None and the diamond and gold worlds grow
    /// with LayerAll, e.g. LayerAll 23 gives 10 + ceil(4.6) = 15, capped at 40, and any other event
    /// gives 3.
    /// </summary>
    private int countOfMapWithLayer(GlobalConfig.EventType eventType)
    {
		if (GlobalData.user.Progress <= 9)
		{
			return 2;
		}
		switch (eventType)
		{
			case GlobalConfig.EventType.None:
			case GlobalConfig.EventType.DiamondWorld:
			case GlobalConfig.EventType.GoldWorld:
				return Mathf.Min(10 + Mathf.CeilToInt(GlobalData.user.LayerAll() / 5f), 40);
			default:
				return 3;
		}
    }

    /// <summary>
    /// Returns true after building the whole map when the map is a boss map or a statue, miner or
    /// chest event; in every other case it changes nothing and returns false so the constructor
    /// runs normal generation.
    /// </summary>
    private bool bossRoom(){
        bool have = false;

        int hw = 0;
        int vw = 0;

        GlobalConfig.PointType pt = GlobalConfig.PointType.Ground;

        if(type == GlobalConfig.MapType.Boss){
            pt = GlobalConfig.PointType.BOSS;
            hw = 7;
            vw = 7;
            have = true;
        }
        else if(type == GlobalConfig.MapType.Event){
            switch(eventType){
                case GlobalConfig.EventType.DiamondWorld: 
                case GlobalConfig.EventType.GoldWorld: 
                    break;
                case GlobalConfig.EventType.Statue:
                    pt = GlobalConfig.PointType.Statue;
                    hw = 5;
                    vw = 5;
                    have = true;
                    break;
                case GlobalConfig.EventType.MinerWorld:
					pt = GlobalConfig.PointType.Miner;
					hw = 5;
					vw = 5;
					have = true;
					break;
				case GlobalConfig.EventType.ChestWorld:
					pt = GlobalConfig.PointType.Chest;
					hw = 5;
					vw = 5;
					have = true;
					break;
                default:
                    Debug.LogError("随机事件未处理：" + eventType.ToString());
                    break;
            }
        }

        if(!have){
            return have;
        }
        
        // The event room gets no door type, so BuildRoomPoint leaves it out of aimPointList.
        RoomInfo r = new RoomInfo(hw, vw);
        r.typeRoom = GlobalConfig.RoomType.Event;
        r.typePoint = pt;
        r.typeDoor = GlobalConfig.DoorType.None;
        roomSecretList.Add(r);
        roomListTrue.Add(r);

        RoomInfo rb = new RoomInfo(3, 3);
        rb.typeRoom = GlobalConfig.RoomType.Main;
        roomMain = rb;
        roomListTrue.Add(rb);
        // Places the event room's min corner at (offset, offset + rb.y), directly above where the
        // main room goes.
        r.Move(new Vector2(-r.rect.x + offset, -r.rect.y + offset + rb.y));
        // Centres the main room under it: a 7-wide boss room and 3-wide main room give an x shift
        // of (7 − 3) / 2 = 2, so the main room covers the middle three columns.
        rb.Move(new Vector2(-rb.rect.x + offset + (r.x - rb.x) / 2f, -rb.rect.y + offset));
        // RandomEvent still runs, so a boss map gets a secret room the way a normal map does,
        // while statue events return from it with none; BuildStyleRoom is not part of this path.
        RandomEvent();
		AbsRoomList();
		BuildRoomPoint();
        return have;
    }

    /// <summary>
    /// 辅助方法：（随机-插入）生成房间列表
    /// 生成矩形大小随机【roomCount】
    /// 生成房间列表【roomList】
    /// </summary>
    private void randomRoomList(){
        // Side lengths run from lengthMin to lengthMax inclusive, because the integer Random.Range
        // excludes its upper bound.
        for (int i = 0; i < roomCount; i++) {

            RoomInfo rInfo = new RoomInfo (
                                 Random.Range (lengthMin, lengthMax + 1),
                                 Random.Range (lengthMin, lengthMax + 1));
			// Big rooms start out selected; linedRoomList may deselect some.
			if(rInfo.x >= lengthBig && rInfo.y >= lengthBig){
				rInfo.isBig = true;
                rInfo.isSelect = true;
				roomBigList.Add(rInfo);
			}
			bool have = false;
			// Insertion keeps roomList sorted by ascending dis; the strict < places a new room
			// after any with equal dis.
			for(int j = 0; j < roomList.Count; j++){
                if (rInfo.dis < roomList[j].dis) {
					roomList.Insert(j, rInfo);
					have = true;
					break;
				}
			}
			if(!have){
				roomList.Add (rInfo);
			}
		}
    }

    /// <summary>
    /// 辅助方法：房间内容筛选
    /// 筛选大型房间列表【roomBigList】  数量:【roomCountBig】
    /// 筛选主要房间列表【roomListTrue】
    /// 确定主要房间【roomMain】
    /// </summary>
	private void linedRoomList(){
		// Rooms are resolved in dis order, each against all rooms before it, so earlier rooms
		// never move.
		for(int i = 0; i < roomList.Count; i ++){
			RoomInfo rInfo = roomList[i];
			//将第一个房间放到0,0（get位置）
			if(i == 0){
				continue;
			}
			for(int j = 0; j < i; j ++){
				RoomInfo rJ = roomList[j];
				bool is0 = GlobalMath.isRandomDone(isX);
				// Strict overlap test: rooms that only share an edge are left alone, so resolved
				// rooms end up touching or apart.
				if(isRectOverRect(rInfo.rect,rJ.rect)){
					if(is0){
						// Pushes the room so its left edge sits on the other room's right edge;
						// the other branch pushes it onto the top edge instead, chosen by
						// isRandomDone(isX).
						rInfo.Move(new Vector2(rJ.rect.xMax - rInfo.rect.xMin,0));
					}else{
						rInfo.Move(new Vector2(0, rJ.rect.yMax - rInfo.rect.yMin));
					}
					// A move can create a new overlap with a room already checked, so j is set to
					// -1 and the increment restarts the scan at 0.
					j = -1;
				}
			}
		}

		// Two rooms are neighbours when they share an edge segment of positive length; corner
		// contact fails the strict test on the other axis. Each pair is met twice and each meeting
		// adds both directions, so each neighbour is listed twice; the search below checks
		// membership before adding.
		foreach (RoomInfo ri in roomList) {

			foreach (RoomInfo riCheck in roomList) {
				if (ri == riCheck) {
					continue;
				}
				if (
					(ri.rect.xMin < riCheck.rect.xMax && ri.rect.xMax > riCheck.rect.xMin && (ri.rect.yMax == riCheck.rect.yMin || ri.rect.yMin == riCheck.rect.yMax))
					||
					(ri.rect.yMin < riCheck.rect.yMax && ri.rect.yMax > riCheck.rect.yMin && (ri.rect.xMax == riCheck.rect.xMin || ri.rect.xMin == riCheck.rect.xMax)))
				{
					ri.aroundList.Add (riCheck);
					riCheck.aroundList.Add (ri);
				}
			}
		}

		//足够大的选择
		List<RoomInfo> roomSelectBigList = new List<RoomInfo>(roomBigList);
		// Negative surplus: fill up with the nearest non-big rooms in dis order and mark them
		// selected; if roomList runs out first, fewer stay selected. Positive surplus: deselect
		// that many big rooms at random, e.g. 5 big rooms with roomCountBig 3 drop 2.
		int roomSelectSurpus = roomSelectBigList.Count - roomCountBig;
		if(roomSelectSurpus < 0){
			foreach (RoomInfo ri in roomList) {
				if(!roomSelectBigList.Contains(ri)){
					roomSelectBigList.Add(ri);
					ri.isSelect = true;
					roomSelectSurpus++;
					if(roomSelectSurpus == 0){
						break;
					}
				}
			}
		}else if(roomSelectSurpus > 0){
			for (int i = 0; i < roomSelectSurpus; i++) {
				RoomInfo r = roomSelectBigList[Random.Range(0, roomSelectBigList.Count)];
				r.isSelect = false;
				roomSelectBigList.Remove(r);
			}
		}
		//随机挑出一个主要房间
		roomMain = roomSelectBigList[Random.Range(0, roomSelectBigList.Count)];
		roomMain.typeRoom = GlobalConfig.RoomType.Main;
		//主要房间扩散
		foreach (RoomInfo ri in roomSelectBigList) {
			if(ri.typeRoom == GlobalConfig.RoomType.Main){
				continue;
			}
			// Already added while tracing an earlier path, so no search is needed.
			if (roomListTrue.Contains (ri)) {
				continue;
			}
			List<RoomInfo> aroundList  = new List<RoomInfo> ();
			List<RoomInfo> nowList = new List<RoomInfo> ();
			aroundList.Add (roomMain);
			while (aroundList.Count > 0) {
				RoomInfo ria = aroundList [0];
				for (int i = 1; i < aroundList.Count; i++) {
					if (aroundList [i].G () < ria.G ()) {
						ria = aroundList [i];
					}
				}
				aroundList.Remove (ria);
				nowList.Add (ria);
				foreach (RoomInfo riCheck in ria.aroundList) {
					if (riCheck == ri) {
						riCheck.parent = ria;
						aroundList.Add (riCheck);
						break;
					}
					if (nowList.Contains (riCheck)) {
						continue;
					}
					if (aroundList.Contains (riCheck)) {
						// A cheaper route through ria re-parents a room already waiting in the
						// open list.
						if (ria.G () + 1 < riCheck.G ()) {
							riCheck.parent = ria;
						}
					} else {
						riCheck.parent = ria;
						aroundList.Add (riCheck);
					}
				}
				if(aroundList.Contains(ri)){
					break;
				}
			}
			// Follows parent links from the target back to a room with no parent, adding each room
			// once; a room never reached by any search has no parent and is left out.
			if (ri.parent != null) {
				for (RoomInfo rBack = ri; rBack != null; rBack = rBack.parent) {
					if (!roomListTrue.Contains (rBack)) {
						roomListTrue.Add (rBack);
					}
				}
			}
		}
	}

    /// <summary>
    /// 辅助方法：（随机-插入）特殊段落
    /// 特殊内容添加
    /// </summary>
	private void RandomEvent(){
        Dictionary<GlobalConfig.PointType ,int> listOfRoom = new Dictionary<GlobalConfig.PointType, int>();
		int miner = 0;
		int chest = 0;

        // Event maps: only miner and chest worlds add rooms, three of one kind; other event types
        // add none. Otherwise early progress gets one miner room and later progress one miner or
        // chest room chosen by a 0.5 roll, with SubLayer reset to 1.
        if(type == GlobalConfig.MapType.Event){
            switch(eventType){
                case GlobalConfig.EventType.MinerWorld: miner = 3; break;
                case GlobalConfig.EventType.ChestWorld: chest = 3; break;
                default: return;
            }
        }else{
            if(GlobalData.user.Progress <= 9){
				miner = 1;
			}else{
				miner = 1;
				chest = 1;
				if(miner == 1 && chest == 1){
					if(GlobalMath.isRandomDone(0.5f)){
						miner = 0;
					}else{
						chest = 0;
					}
				}
				if(miner == 0 && chest == 0){
					GlobalData.user.SubLayer += 1;
					return;
				}else{
					GlobalData.user.SubLayer = 1;
					Debug.LogFormat("密室需求情况：\nMiner-{0}   Chest-{1}", miner, chest);
				}
			}
        }

        listOfRoom.Add(GlobalConfig.PointType.Miner, miner);
        listOfRoom.Add(GlobalConfig.PointType.Chest, chest);

		// Bounds start at zero, so the box always contains the origin.
		float xMin = 0;
		float xMax = 0;
		float yMin = 0;
		float yMax = 0;
		for (int i = 0; i < roomListTrue.Count; i++){
			RoomInfo r = roomListTrue[i];
			if (r.rect.xMin < xMin){
				xMin = r.rect.xMin;
			}
			if (r.rect.yMin < yMin){
				yMin = r.rect.yMin;
			}
			if (r.rect.xMax > xMax){
				xMax = r.rect.xMax;
			}
			if (r.rect.yMax > yMax){
				yMax = r.rect.yMax;
			}
		}
        // posListMax gets one list per direction index 0 to 3, so RandomEventRoom looks lists up
        // by (int)DirectType. Each list holds, for every whole column (Down, Up) or row (Left,
        // Right) of the box, the outermost room cell on that side; a column or row no room covers
        // gets coordinate 0.
        for(int i = 0; i <= 3; i++){
			List<Vector2> ld = new List<Vector2>();
			posListMax.Add(ld);
			switch ((GlobalConfig.DirectType)i){
				case GlobalConfig.DirectType.Down:
                    for (int x = (int)xMin; x < xMax; x++)
                    {
                        float cy = 0;
                        bool have = false;
                        for (int j = 0; j < roomListTrue.Count; j++)
                        {
                            RoomInfo r = roomListTrue[j];
                            if (r.rect.xMin <= x && r.rect.xMax > x)
                            {
                                if (r.rect.yMin < cy || !have)
                                {
                                    cy = r.rect.yMin;
                                    have = true;
                                }
                            }
                        }
                        ld.Add(new Vector2(x, cy));
                    }
					break;
				case GlobalConfig.DirectType.Up:
					for (int x = (int)xMin; x < xMax; x++)
					{
						float cy = 0;
						bool have = false;
						for (int j = 0; j < roomListTrue.Count; j++)
						{
							RoomInfo r = roomListTrue[j];
							if (r.rect.xMin <= x && r.rect.xMax > x)
							{
								if (r.rect.yMax > cy || !have) {
									cy = r.rect.yMax;
									have = true;
								}
							}
						}
                        // yMax is exclusive, so the topmost cell is yMax − 1; Right does the same
                        // with xMax.
                        ld.Add(new Vector2(x, cy - 1));
					}
					break;
				case GlobalConfig.DirectType.Left:
					for (int y = (int)yMin; y < yMax; y++)
					{
						float cx = 0;
						bool have = false;
						for (int j = 0; j < roomListTrue.Count; j++)
						{
							RoomInfo r = roomListTrue[j];
							if (r.rect.yMin <= y && r.rect.yMax > y)
							{
								if (r.rect.xMin < cx || !have)
								{
									cx = r.rect.xMin;
									have = true;
								}
							}
						}
						ld.Add(new Vector2(cx, y));
					}
					break;
				case GlobalConfig.DirectType.Right:
					for (int y = (int)yMin; y < yMax; y++)
					{
						float cx = 0;
						bool have = false;
						for (int j = 0; j < roomListTrue.Count; j++)
						{
							RoomInfo r = roomListTrue[j];
							if (r.rect.yMin <= y && r.rect.yMax > y)
							{
								if (r.rect.xMax > cx || !have)
								{
									cx = r.rect.xMax;
									have = true;
								}
							}
						}
                        ld.Add(new Vector2(cx - 1, y));
					}
					break;
			}
		}
		// Each requested room is one RandomEventRoom call; a call that finds no spot adds nothing,
		// so fewer rooms can result.
		foreach (var type in listOfRoom.Keys)
		{
			int count = listOfRoom[type];
			for (int i = 0; i < count; i++)
			{
				RandomEventRoom(type);
			}
		}
	}

    /// <summary>
    /// 辅助方法：（随机-插入）传送门和秘密房间
    /// 包含随机 上下左右方向
    /// 实现寻找最大值辅助线
    /// 给房间类型
    /// </summary>
	private void RandomEventRoom(GlobalConfig.PointType pType){
        // The secret room is 5×5 and is re-placed with relative moves computed from its current
        // rect, so repeated tries do not drift.
        RoomInfo r = new RoomInfo(5, 5);
        r.typeRoom = GlobalConfig.RoomType.Secret;
        r.typePoint = pType;

		// Passage lengths start at 1 or 2 and grow up to 5 while no spot fits.
		for (int i = Random.Range(1, 3); i < 6; i++)
        {
            // Greedy rooms always use direction index 2; other types pick a random index from 0 to
            // 3 for each length.
            GlobalConfig.DirectType dType = (GlobalConfig.DirectType)(pType != GlobalConfig.PointType.Greedy ? Random.Range(0, 4) : 2);
			// A copy, so candidates can be removed without touching posListMax.
			List<Vector2> ld = new List<Vector2>(posListMax[(int)dType]);

            // The passage is i long and 1 wide, lying horizontally for Left and Right and
            // vertically for Up and Down.
            RoomInfo rPass = new RoomInfo((dType == GlobalConfig.DirectType.Left || dType == GlobalConfig.DirectType.Right) ? i : 1, (dType == GlobalConfig.DirectType.Left || dType == GlobalConfig.DirectType.Right) ? 1 : i);
            rPass.typeRoom = GlobalConfig.RoomType.Pass;
            rPass.typeDoor = pType != GlobalConfig.PointType.Greedy ? GlobalConfig.DoorType.Pass : GlobalConfig.DoorType.Greedy;
            rPass.dirDoor = dType;

            r.typeDoor = rPass.typeDoor;

			while (ld.Count > 0)
			{
				Vector2 getP = ld[Random.Range(0, ld.Count)];
				ld.Remove(getP);
				switch (dType)
				{
                    case GlobalConfig.DirectType.Left:
						// Left: the passage's last cell lands at getP.x − 1, next to the outline
						// cell, and the door sits on that cell; the secret room's right edge meets
						// the passage's far end with two rows below it, so the passage enters its
						// middle row (yMin + 2 of five). Right, Down and Up mirror this.
						rPass.Move(new Vector2(getP.x - (rPass.rect.xMax - 1) - 1, getP.y - rPass.rect.yMin));
						rPass.posDoor = getP + Vector2.left;
						r.Move(new Vector2(rPass.rect.xMin - r.rect.xMax, rPass.rect.yMin - ((r.rect.yMin + 2))));
                        break;
					case GlobalConfig.DirectType.Right:
						rPass.Move(new Vector2(getP.x - rPass.rect.xMin + 1, getP.y - rPass.rect.yMin));
						rPass.posDoor = getP + Vector2.right;
						r.Move(new Vector2(rPass.rect.xMax - r.rect.xMin, rPass.rect.yMin - ((r.rect.yMin + 2))));
						break;
					case GlobalConfig.DirectType.Down:
						rPass.Move(new Vector2(getP.x - rPass.rect.xMin, getP.y - (rPass.rect.yMax - 1) - 1));
						rPass.posDoor = getP + Vector2.down;
                        r.Move(new Vector2(rPass.rect.xMin - (r.rect.xMin + 2), rPass.rect.yMin - r.rect.yMax));
                        break;
					case GlobalConfig.DirectType.Up:
						rPass.Move(new Vector2(getP.x - rPass.rect.xMin, getP.y - rPass.rect.yMin + 1));
						rPass.posDoor = getP + Vector2.up;
						r.Move(new Vector2(rPass.rect.xMin - (r.rect.xMin + 2), rPass.rect.yMax - r.rect.yMin));
						break;
				}

				bool have = false;
				//检查执行
				int haveCount = 0;
				foreach (RoomInfo ri in roomListTrue){
                    // Touching counts as overlap here, so the secret room may not even share an
                    // edge with a room already in the map.
                    if (isRectOverRect(ri.rect, r.rect, true)){
                        have = true;
                    }
                    // The passage must touch exactly one room, the one it leaves from, and none it
                    // touches may be a passage or secret room, so secret rooms never chain off
                    // each other.
                    if (isRectOverRect(ri.rect, rPass.rect, true)){
						haveCount++;
						if (ri.typeRoom == GlobalConfig.RoomType.Secret || ri.typeRoom == GlobalConfig.RoomType.Pass){
                            have = true;
						}
					}
				}
				// Success adds passage and room and stops; if every length and candidate fails,
				// nothing is added.
				if (!have && haveCount == 1){
					roomListTrue.Add (rPass);
                    roomPassList.Add(rPass);
                    roomListTrue.Add(r);
                    roomSecretList.Add(r);
                    return;
				}
			}
		}
	}

    /// <summary>
    /// 辅助方法：修正【房间列表】
    /// 把每个房间移动到 [0]x [0]y 最低点坐标
    /// 设置地图尺寸【x申明】
    /// 设置地图尺寸【y申明】
    /// 创建地图点矩阵
    /// </summary>
	private void AbsRoomList(){
		// Bounds start at zero as in RandomEvent, so they always include the origin.
		float xMin = 0;
		float xMax = 0;
		float yMin = 0;
		float yMax = 0;
		for (int i = 0; i < roomListTrue.Count; i++){
			RoomInfo r = roomListTrue[i];
			if (r.rect.xMin < xMin){
				xMin = r.rect.xMin;
			}
			if(r.rect.yMin < yMin){
				yMin = r.rect.yMin;
			}
			if(r.rect.xMax > xMax){
				xMax = r.rect.xMax;
			}
			if(r.rect.yMax > yMax){
				yMax = r.rect.yMax;
			}
		}
		foreach(RoomInfo r in roomListTrue){
			// Shifts so the lowest corner lands at (offset, offset), leaving a margin of offset
			// cells.
			r.Move(new Vector2(-xMin + offset, -yMin + offset));
		}
		// Grid size is the box plus a margin on both sides: xMin −4 and xMax 9 with offset 6 give
		// 13 + 12 = 25 columns.
		x = (int)xMax - (int)xMin + 2 * offset;
		y = (int)yMax - (int)yMin + 2 * offset;
		
		roomData = new PointInfo[x, y];
        for (int i = 0; i < x; i++){
            for (int j = 0; j < y; j++){
                roomData[i, j] = new PointInfo(i, j);
			}
		}
	}


    /// <summary>
    /// 辅助方法：大房间造型
    /// 建立地貌
    /// </summary>
	private void BuildStyleRoom(){
        // Only after progress 9, and only for Normal rooms at least 2×2; the area rs scales every
        // chance.
        if(GlobalData.user.Progress > 9){
			for (int i = 0; i < roomListTrue.Count; i++){
				RoomInfo r = roomListTrue[i];
				if(r.typeRoom == GlobalConfig.RoomType.Normal){
					int rs = r.x * r.y;
					bool have2 = r.x > 2 && r.y > 1;
					bool have1 = r.x > 1 && r.y > 1;
					if(!have1){
						continue;
					}
					// The 2×1 landform needs width above 2; isRandomDone gets rs × 0.01, e.g. 0.09
					// for a 3×3 room.
					if(have2 && GlobalMath.isRandomDone(rs * 0.01f)){
						RoomInfo rl = new RoomInfo(2, 1);
						// Moves rl by the room's min corner plus a random offset of at least 1 on
						// each axis.
						rl.Move(r.rect.min + new Vector2(1, 0) + new Vector2(Random.Range(0, r.x - 1), Random.Range(1, r.y)));
						bool have = false;
						// Touching counts, so a landform may not overlap or border any other room
						// or an earlier landform; its own room is skipped since it sits inside it.
						foreach(RoomInfo ri in roomListTrue){
							if(ri == r){
								continue;
							}
							if(isRectOverRect(ri.rect, rl.rect, true)){
								have = true;
								break;
							}
						}
						if(!have){
							foreach(RoomInfo ri in roomLandformList){
								if(isRectOverRect(ri.rect, rl.rect, true)){
									have = true;
									break;
								}
							}
						}
						if(!have){
							roomLandformList.Add(rl);
							for (int x0 = (int)rl.rect.xMin; x0 < rl.rect.xMax; x0++){
								for (int y0 = (int)rl.rect.yMin; y0 < rl.rect.yMax; y0++){
                                    roomData[x0, y0].type = GlobalConfig.PointType.Landform;
                                    // The left cell gets SSR quality, the right cell quality value
                                    // 0.
                                    roomData[x0, y0].typeQuality = (GlobalConfig.QualityType)(x0 != (int)rl.rect.xMin ? 0 : (int)GlobalConfig.QualityType.SSR);
								}
							}
						}
					}
					// Up to three 1×1 tries with factors rs × 0.045, 0.03 and 0.015, e.g. 0.405,
					// 0.27 and 0.135 for a 3×3 room; quality is j + 1, so the first try gets 1.
					for (int j = 0; j < 3; j++){
						if(GlobalMath.isRandomDone(rs * 0.015f * (3 - j))){
							RoomInfo rl = new RoomInfo(1, 1);
							rl.Move(r.rect.min + new Vector2(Random.Range(0, r.x), Random.Range(1, r.y)));
							bool have = false;
							foreach(RoomInfo ri in roomListTrue){
								if(ri == r){
									continue;
								}
								if(isRectOverRect(ri.rect, rl.rect, true)){
									have = true;
									break;
								}
							}
							if(!have){
								foreach(RoomInfo ri in roomLandformList){
									if(isRectOverRect(ri.rect, rl.rect, true)){
										have = true;
										break;
									}
								}
							}
							if(!have){
								roomLandformList.Add(rl);
								for (int x0 = (int)rl.rect.xMin; x0 < rl.rect.xMax; x0++){
									for (int y0 = (int)rl.rect.yMin; y0 < rl.rect.yMax; y0++){
                                        roomData[x0, y0].type = GlobalConfig.PointType.Landform;
                                        roomData[x0, y0].typeQuality = (GlobalConfig.QualityType)(j + 1);
									}
								}
							}
						}
					}
				}
			}
		}
	}

    /// <summary>
    /// 辅助方法：确定地矿门宝箱等所属位置
    /// 随机确定【门宝箱等的所属位置】
    /// </summary>
	private void BuildRoomPoint(){
		// Passage cells are left as they are; Normal cells become mines unless landform, and
		// Secret, Main and Event cells become ground. Diamond and gold worlds fix the mine type
		// and pass 5 to randomQuality, others pass 0; each mine written raises roomDataMineCount.
		for (int i = 0; i < roomListTrue.Count; i++){
			RoomInfo r = roomListTrue[i];
			for(int x = (int)r.rect.xMin; x < r.rect.xMax; x++){
				for(int y = (int)r.rect.yMin; y < r.rect.yMax; y++){
					switch(r.typeRoom){
                        case GlobalConfig.RoomType.Pass:
							// Inside the switch, continue moves the loop on to the next cell.
							continue;
						case GlobalConfig.RoomType.Normal:
							if(roomData[x, y].type == GlobalConfig.PointType.Landform){
								continue;
							}
							switch (this.eventType){
                                case GlobalConfig.EventType.DiamondWorld:
                                    roomData[x, y].type = GlobalConfig.PointType.Mine;
                                    roomData[x, y].typeMine = GlobalConfig.MineType.Diamond;
                                    roomData[x, y].typeQuality = GlobalGame.randomQuality(5);
                                    roomDataMineCount++;
                                    break;
                                case GlobalConfig.EventType.GoldWorld:
                                    roomData[x, y].type = GlobalConfig.PointType.Mine;
                                    roomData[x, y].typeMine = GlobalConfig.MineType.Gold;
                                    roomData[x, y].typeQuality = GlobalGame.randomQuality(5);
                                    roomDataMineCount++;
                                    break;
                                default:
									roomData[x, y].type = GlobalConfig.PointType.Mine;
									roomData[x, y].typeQuality = GlobalGame.randomQuality(0);
									roomDataMineCount++;
									break;
							}
							break;
                        case GlobalConfig.RoomType.Secret:
                        case GlobalConfig.RoomType.Main:
                        case GlobalConfig.RoomType.Event:
                            roomData[x, y].type = GlobalConfig.PointType.Ground;
                            break;
					}
				}
			}
            // Progress up to 2: each Normal room's centre cell becomes a diamond mine; (int)centre
            // picks the middle cell of odd sizes, e.g. a 3-wide room spanning 6 to 9 has centre
            // 7.5, giving 7. The count only rises if the cell was Ground, since mine cells were
            // counted above.
            if(GlobalData.user.Progress <= 2 && r.typeRoom == GlobalConfig.RoomType.Normal)
            {
                PointInfo Pdef = roomData[(int)r.rect.center.x, (int)r.rect.center.y];
                if (Pdef.type == GlobalConfig.PointType.Ground)
                {
                    roomDataMineCount++;
                }
                Pdef.type = GlobalConfig.PointType.Mine;
                Pdef.typeMine = GlobalConfig.MineType.Diamond;
            }
		}
		
        // From progress 10 on normal maps: six rounds, the first always and the rest through
        // isRandomDone(0.25f), each picking any room; only a mine cell in a Normal room turns into
        // a piece, so a round can do nothing.
        if(GlobalData.user.Progress >= 10 && type == GlobalConfig.MapType.Normal){
			for (int i = 0; i < 6; i++){
                if(GlobalMath.isRandomDone(0.25f) || i == 0)
				{
					RoomInfo r = roomListTrue[Random.Range(0, roomListTrue.Count)];
                    if(r.typeRoom == GlobalConfig.RoomType.Normal)
                    {
                        PointInfo p = randomPointInRoom(r);
                        if (p.type == GlobalConfig.PointType.Mine)
                        {
                            p.type = GlobalConfig.PointType.Piece;
                        }
                    }
				}
			}
		}
		// The door cell is the passage cell next to the source room; doorPassList lists passage
		// cells from it out to the one beside the secret room, which is why Left and Down count
		// down.
		foreach(RoomInfo r in roomPassList){
			PointInfo p = roomData[(int)r.posDoor.x, (int)r.posDoor.y];
			p.typeDoor = r.typeDoor;
			p.doorPassList = new List<Vector2> ();
            passPointList.Add(new Vector2((int)r.posDoor.x, (int)r.posDoor.y));
			switch(r.dirDoor){
                case GlobalConfig.DirectType.Left:
                    for(int x = (int)r.rect.xMax - 1; x >= r.rect.xMin; x--){
					    p.doorPassList.Add(new Vector2(x, (int)r.rect.yMin));
    				}
	    			break;
				case GlobalConfig.DirectType.Right:
                    for (int x = (int)r.rect.xMin; x <= r.rect.xMax - 1; x++)
                    {
					    p.doorPassList.Add(new Vector2(x, (int)r.rect.yMin));
					}
					break;
				case GlobalConfig.DirectType.Down:
					for (int y = (int)r.rect.yMax - 1; y >= r.rect.yMin; y--){
						p.doorPassList.Add(new Vector2((int)r.rect.xMin, y));
					}
					break;
				case GlobalConfig.DirectType.Up:
                    for (int y = (int)r.rect.yMin; y <= r.rect.yMax - 1; y++) {
					    p.doorPassList.Add(new Vector2((int)r.rect.xMin, y));
					}
					break;
			}
		}
		foreach(RoomInfo r in roomSecretList){
			// The centre cell of a 5×5 room is its middle cell, in line with the passage entering
			// at yMin + 2 or xMin + 2.
			PointInfo p = roomData[(int)r.rect.center.x, (int)r.rect.center.y];
			p.type = r.typePoint;
			switch(r.typePoint){
                // Ground secret rooms keep only the type and go into neither secretPointList nor
                // aimPointList.
                case GlobalConfig.PointType.Ground:
                    continue;
                case GlobalConfig.PointType.Chest:
                    p.chestData = GlobalGame.randomChestData(GlobalConfig.QualityType.None);
					break;
                case GlobalConfig.PointType.Miner:
                    GlobalConfig.QualityType qt = GlobalConfig.QualityType.None;
                    if(GlobalData.user.Progress <= 9)
                    {
                        qt = GlobalConfig.QualityType.Rare;
                    }
                    // Early progress asks for Rare instead of None; miner worlds pass 0.25 as the
                    // second argument.
                    p.minerData = GlobalGame.randomMinerData(qt, eventType == GlobalConfig.EventType.MinerWorld ? 0.25f : 0);
					break;
                case GlobalConfig.PointType.Greedy:
                    // isRandomDone(0.35f) chooses chest over miner; in both branches the
                    // randomQuality result maps Common to Rare and anything else to SSR, and the
                    // point type is rewritten.
                    if (GlobalMath.isRandomDone(0.35f))
                    {
                        float qz = GlobalGame.valueWithCoreType(GlobalConfig.CoreType.CoreTreasureMap, true, true) - 1;
						GlobalConfig.QualityType qty = GlobalGame.randomQuality(qz);
                        qty = qty == GlobalConfig.QualityType.Common ? GlobalConfig.QualityType.Rare : GlobalConfig.QualityType.SSR;
                        p.chestData = GlobalGame.randomChestData(qty);
                        p.type = GlobalConfig.PointType.Chest;
                    }
                    else
                    {
                        float qz = GlobalGame.valueWithCoreType(GlobalConfig.CoreType.CoreDiary, true, true) - 1;
						GlobalConfig.QualityType qty = GlobalGame.randomQuality(qz);
						qty = qty == GlobalConfig.QualityType.Common ? GlobalConfig.QualityType.Rare : GlobalConfig.QualityType.SSR;
                        p.minerData = GlobalGame.randomMinerData(qty, 0.4f);
						p.type = GlobalConfig.PointType.Miner;
                    }
                    break;
                case GlobalConfig.PointType.BOSS:
                    p.typeQuality = GlobalConfig.QualityType.None;
                    // bossPoint is the unrounded centre, e.g. x + 3.5 for a 7-wide room, not the
                    // integer cell.
                    bossPoint = r.rect.center;
                    break;
                default:
                    p.typeQuality = GlobalGame.randomQuality(0);
                    break;
			}
            // Event rooms from bossRoom have no door type, so only secret rooms reached by a
            // passage go into aimPointList.
            secretPointList.Add(r.rect.center);
			if(r.typeDoor != GlobalConfig.DoorType.None){
				aimPointList.Add(r.rect.center);
			}
		}
	}

    /// <summary>
    /// Results read after the constructor; bossPoint stays zero unless a boss room was built.
    /// </summary>
    public Vector2 bossPoint = Vector2.zero;
    public List<Vector2> aimPointList = new List<Vector2>();
	public List<Vector2> passPointList = new List<Vector2> ();
    public List<Vector2> secretPointList = new List<Vector2>();
	/// <summary>
	/// Indexed [x, y] with size x by y; null until AbsRoomList runs.
	/// </summary>
	public PointInfo[,] roomData;
    public int roomDataMineCount = 0;

	/// <summary>
	/// Grid width and height, margins included.
	/// </summary>
	public int x, y;

	/// <summary>
	/// Picks a cell from rect.x to rect.x + width − 1 and likewise for y; returns null for a null
	/// room.
	/// </summary>
	private PointInfo randomPointInRoom(RoomInfo r){
		if (r == null) {
			return null;
		}
		return roomData[(int)r.rect.x + Random.Range(0, (int)r.rect.width), (int)r.rect.y + Random.Range(0, (int)r.rect.height)];
	}

	/// <summary>
	/// Builds the intersection of the two rects. Without aroundIsOver it needs positive width and
	/// height; with it, shared edges and corners count: [0,3) and [3,5) give x1 = x2 = 3, false in
	/// the first mode, true in the second.
	/// </summary>
	private bool isRectOverRect(Rect r1, Rect r2,bool aroundIsOver = false){
		float x1, y1, x2, y2;
		x1 = r1.x >= r2.x ? r1.x : r2.x;
		y1 = r1.y >= r2.y ? r1.y : r2.y;
		x2 = r1.x + r1.width <= r2.x + r2.width ? r1.x + r1.width : r2.x + r2.width;
		y2 = r1.y + r1.height <= r2.y + r2.height ? r1.y + r1.height : r2.y + r2.height;
		if (!aroundIsOver) {
			if (x1 >= x2 || y1 >= y2) {
				return false;
			}
		} else {
			if (x1 > x2 || y1 > y2) {
				return false;
			}
		}
		return true;
	}
}
