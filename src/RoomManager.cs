/*
 * Turns the server's RandomRoom into a static grid of PointInfo tiles and links each tile to its
 * neighbours. It copies hidden-treasure data onto the tiles around each secret point, then places
 * the ground and the tile objects. Because tiles are built lazily, CheckDynamic must keep running
 * to create the tiles that come near the camera. roadList picks a target tile and searches back
 * from it to the start through parent links, which ClearParent resets afterwards. Every lookup
 * reads the shared roomData and randomRoom, so NewRoom2 must run before any of them.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;

public class RoomManager
{
    /// <summary>
    /// Tiles whose game objects are not built yet; CheckDynamic drains it as tiles come into view.
    /// </summary>
    private static List<PointInfo> pointDynamicList;
    public static Protocol.RandomRoom randomRoom;
    /// <summary>
    /// Indexed [x, y], with x from 0 to randomRoom.X - 1 and y from 0 to randomRoom.Y - 1.
    /// </summary>
    public static PointInfo[,] roomData;
    public static int roomDataMineCount;
    public static long diamondAdd;
    public static ValuePower goldAdd;
    public enum SettleStatus
    {
        No,
        Ing,
        Over
    };

    public static SettleStatus isSettle;
    /// <summary>
    /// Kind of the current room: only a Mine room keeps a picked miner or chest on its tiles.
    /// </summary>
    public enum RoomType
    {
        Normal,
        Mine
    }

    public static RoomType type;
    public static List<Vector2> aimPointList;
    public static List<Vector2> passPointList;
    public static PointInfo bossPoint;
    public static GameObject gameObject;
    /// <summary>
    /// While true, tiles are queued in pointDynamicList instead of being built at once.
    /// </summary>
    private static bool isDynamic = true;

    public static void Clear()
    {
        if (gameObject != null)
        {
            UnityEngine.Object.Destroy(gameObject);
            gameObject = null;
        }
        if (pointDynamicList != null)
        {
            pointDynamicList.Clear();
        }
    }

    /// <summary>
    /// Replaces the whole static room state. Every grid cell gets a fresh PointInfo before the
    /// server data is applied, so tiles the server leaves out keep their default values.
    /// </summary>
    public static void NewRoom2(Protocol.RandomRoom r)
    {

        Debug.Log(r);
        randomRoom = r;
        // Any earlier grid and pending list are dropped here. Clear only destroys the root object
        // and empties the old pending list.
        roomData = new PointInfo[randomRoom.X, randomRoom.Y];
        pointDynamicList = new List<PointInfo>();
        roomDataMineCount = randomRoom.RoomDataMineCount;
        passPointList = new List<Vector2>();
        if (randomRoom.PassPointList != null)
        {
            foreach (Protocol.Vector2 point in randomRoom.PassPointList)
            {
                passPointList.Add(new Vector2(point.X, point.Y));
            }
        }
        aimPointList = new List<Vector2>();
        if (randomRoom.AimPointList != null)
        {
            foreach (Protocol.Vector2 point in randomRoom.AimPointList)
            {
                aimPointList.Add(new Vector2(point.X, point.Y));
            }
        }
        for (int x = 0; x < randomRoom.X; x++)
        {
            for (int y = 0; y < randomRoom.Y; y++)
            {
                PointInfo p = new PointInfo(x, y);
                roomData[x, y] = p;
                if (isDynamic)
                {
                    pointDynamicList.Add(p);
                }
            }
        }
        diamondAdd = 0;
        goldAdd = new ValuePower(0);
        isSettle = SettleStatus.No;

        // The server coordinates index roomData directly with no bounds check, so each entry must
        // lie inside X by Y.
        foreach (Protocol.PointInfo data in randomRoom.RoomData)
        {
            PointInfo p = roomData[data.X, data.Y];
            p.type = (GlobalConfig.PointType)data.Type;
            p.typeMine = (GlobalConfig.MineType)data.TypeMine;
            p.typeDoor = (GlobalConfig.DoorType)data.TypeDoor;
            p.typeQuality = (GlobalConfig.QualityType)data.TypeQuality;
            if (data.DoorPassList != null)
            {
                p.doorPassList = new List<Vector2>();
                foreach (Protocol.Vector2 point in data.DoorPassList)
                {
                    p.doorPassList.Add(new Vector2(point.X, point.Y));
                }
            }
            if (data.MinerData != null)
            {
                Debug.Log(data.MinerData);
                p.minerData = new MinerDataNew { Type = (GlobalConfig.MinerType)data.MinerData.Type,Level = data.MinerData.Level, Name = data.MinerData.Name,
                    Id = data.MinerData.Id,  Quality = (GlobalConfig.QualityType)data.MinerData.Quality, Value = data.MinerData.Value, Star=data.MinerData.Star};

            }
            if (data.ChestData != null)
            {
                Debug.Log(data.ChestData);
                p.chestData = new ChestDataNew
                {
                    Quality = (GlobalConfig.QualityType)data.ChestData.Quality
                    ,
                    Layer = data.ChestData.Layer
                };
                   
            }
        }

        // aroundAllList gathers diagonal and straight neighbours, while aroundList gathers only
        // straight ones. Both are keyed by direction, and tiles on the grid edge get fewer
        // entries.
        for (int x = 0; x < randomRoom.X; x++)
        {
            for (int y = 0; y < randomRoom.Y; y++)
            {

                PointInfo p = roomData[x, y];

                if (x > 0)
                {
                    p.aroundAllList.Add(GlobalConfig.DirectType.Left, roomData[x - 1, y]);
                    p.aroundList.Add(GlobalConfig.DirectType.Left, roomData[x - 1, y]);

                    if (y > 0)
                    {
                        p.aroundAllList.Add(GlobalConfig.DirectType.LeftDown, roomData[x - 1, y - 1]);
                    }
                    if (y < randomRoom.Y - 1)
                    {
                        p.aroundAllList.Add(GlobalConfig.DirectType.LeftUp, roomData[x - 1, y + 1]);
                    }
                }
                if (y > 0)
                {
                    p.aroundAllList.Add(GlobalConfig.DirectType.Down, roomData[x, y - 1]);

                    p.aroundList.Add(GlobalConfig.DirectType.Down, roomData[x, y - 1]);
                }
                if (y < randomRoom.Y - 1)
                {
                    p.aroundAllList.Add(GlobalConfig.DirectType.Up, roomData[x, y + 1]);

                    p.aroundList.Add(GlobalConfig.DirectType.Up, roomData[x, y + 1]);
                }
                if (x < randomRoom.X - 1)
                {
                    p.aroundAllList.Add(GlobalConfig.DirectType.Right, roomData[x + 1, y]);

                    p.aroundList.Add(GlobalConfig.DirectType.Right, roomData[x + 1, y]);

                    if (y > 0)
                    {
                        p.aroundAllList.Add(GlobalConfig.DirectType.RightDown, roomData[x + 1, y - 1]);
                    }
                    if (y < randomRoom.Y - 1)
                    {
                        p.aroundAllList.Add(GlobalConfig.DirectType.RightUp, roomData[x + 1, y + 1]);
                    }
                }
              
            }
        }

        // A secret point spreads its treasure over the tiles that surround it. Each neighbour
        // takes on the point's type, quality, miner and chest data and links back through
        // chestParent, and the point lists those neighbours in chestList.
        if (randomRoom.SecretPointList != null)
        {
            foreach (Protocol.Vector2 v in randomRoom.SecretPointList)
            {
                // pointInfoWithXY returns null for coordinates outside the grid, and the next line
                // would then fail on p.
                PointInfo p = RoomManager.pointInfoWithXY((int)v.X, (int)v.Y);
                p.chestList = new List<PointInfo>();
                foreach (PointInfo px in p.aroundAllList.Values)
                {
                    p.chestList.Add(px);
                    px.type = p.type;
                    px.typeQuality = p.typeQuality;
                    px.chestParent = p;
                    px.minerData = p.minerData;
                    px.chestData = p.chestData;
                    
                }
            }
        }
        
        if (randomRoom.Type == (int)GlobalConfig.MapType.Boss)
        {
            bossPoint = RoomManager.pointInfoWithXY(
                (int)randomRoom.BossPoint.X, (int)randomRoom.BossPoint.Y);
        }

        // With dynamic loading on, this passes false, so tiles are only created later by
        // CheckDynamic.
        BuildGameObject(!isDynamic);

    }

    public static void NewRoom(GlobalConfig.MapType m, GlobalConfig.EventType e)
    {

    }

    /// <summary>
    /// Creates the root "map" object if needed and lays one stretched ground quad under the whole
    /// room. It then has each tile build its object, or defer it when _initNow is false.
    /// </summary>
    static void BuildGameObject(bool _initNow) {
		if (gameObject == null) {
			gameObject = new GameObject("map");
		}
        gameObject.transform.localPosition = Vector3.zero;

        GameObject ground = GameObject.Instantiate(
            GlobalResources.resourceForKey("Prefabs/ground_" + ((int)GlobalGame.styleWithLayer(0)).ToString()) as GameObject);
        ground.transform.SetParent(gameObject.transform);
        // The ground is centred on the room: the position is half the scale. With X = 10 and
        // roomWidth = 100, the scale is 10, the x position is 5, and z = 10 places it behind the
        // tiles.
        ground.transform.localPosition = new Vector3(randomRoom.X * GameConfig.roomWidth / 200f,
            randomRoom.Y * GameConfig.roomHeight / 200f, 10);
        ground.transform.localScale = new Vector3(randomRoom.X * GameConfig.roomWidth / 100f,
            randomRoom.Y * GameConfig.roomHeight / 100f);
        // Dividing by 5 makes the texture repeat once every 5 world units, so a scale of 10 gives
        // a texture scale of 2.
        ground.GetComponent<MeshRenderer>().material.SetTextureScale("_MainTex",
            ground.transform.localScale / 5f);

        for (int x = 0; x < randomRoom.X; x++)
        {
            for (int y = 0; y < randomRoom.Y; y++)
            {
                PointInfo p = roomData[x, y];
                p.BuildGameObject(gameObject, _initNow);
            }
        }
    }

    /// <summary>
    /// Call repeatedly while the camera moves. Each call builds every pending tile whose screen
    /// position is near the view and removes it from the pending list.
    /// </summary>
    public static void CheckDynamic() {
        if (!isDynamic)
        {
            return;
        }
        int _count = 0;
        for (int i = 0; i < pointDynamicList.Count; i++)
        {
            PointInfo p = pointDynamicList[i];

            Vector3 v = (GlobalController.mainCamera).uiPosition(p.position3D());

            // A tile counts as visible when its UI position lies within widthTrue / 1.2 and
            // heightTrue / 1.2 of the centre on both axes. This margin is wider than half the
            // screen, so tiles are built a little before they appear.
            bool isShow = (v.x < GameConfig.widthTrue / 1.2f && v.x > -GameConfig.widthTrue / 1.2f
                                                          && v.y < GameConfig.heightTrue / 1.2f && v.y > -GameConfig.heightTrue / 1.2f);
            if (isShow)
            {
                p.BuildGameObjectNow();
                // Stepping i back makes up for the removal that follows, so the element that moves
                // into slot i is not skipped.
                i--;
                pointDynamicList.Remove(p);
                _count++;
            }
        }
    }

    /// <summary>
    /// The casts truncate toward zero, so (2.9, 3.1) maps to tile (2, 3).
    /// </summary>
    public static PointInfo pointInfoWithVector (Vector2 v)
    {
        return RoomManager.pointInfoWithXY((int)v.x, (int)v.y);
    }

    public static PointInfo pointInfoWithXY (int x, int y)
    {
        if (roomData == null || randomRoom == null)
        {
            return null;
        }

        // Out-of-range coordinates log an error and return null instead of throwing.
        if (randomRoom.X <= x || randomRoom.Y <= y || x < 0 || y < 0)
        {
            Debug.LogError("房间点数据越界");
            return null;
        }
        return roomData[x, y];
    }

    public static PointInfo randomPointInMainRoom()
    {
        if (randomRoom == null)
        {
            return null;
        }
        if (randomRoom.RoomMain == null)
        {
            return null;
        }
        if (roomData == null)
        {
            return null;
        }
        // The integer Random.Range excludes its upper bound, so the chosen tile lies in [Min, Max)
        // on each axis.
        return RoomManager.roomData[
            UnityEngine.Random.Range((int)randomRoom.RoomMain.Rect.Min.X, (int)randomRoom.RoomMain.Rect.Max.X),
            UnityEngine.Random.Range((int)randomRoom.RoomMain.Rect.Min.Y, (int)randomRoom.RoomMain.Rect.Max.Y)
            ];
    }

    /// <summary>
    /// 当前点和目标点之间的路线
    /// </summary>
    public static List<PointInfo> roadList(PointInfo start, int offset = 0)
    {

        // Picks a target among the tiles nearest to start and returns a path to it, or null.
        // Non-aimed candidates are tried first, in order, and aimed ones are held back by
        // aimLevel.
        if (start == null)
        {
            return null;
        }
        // The start must be reachable and active; otherwise no search is run.
        if (!start.isReach || !start.isActive)
        {
            Debug.LogError("起点不可到达或不可见");
            return null;
        }

        // A zero offset passes true to getPointInfoNearest, and any other offset passes false.
        List<PointInfo> near = GlobalGame.getPointInfoNearest(start, offset == 0);

        if (near.Count <= 0)
        {
            return null;
        }

        List<PointInfo> aimList = new List<PointInfo>();
        int aimCount = 0;

        for (int i = 0; i < near.Count; i++)
        {
            PointInfo p = near[i];
            // With a non-zero offset, a candidate whose weight is more than offset above the last
            // candidate's is moved to the end. aimCount counts these moves, so a tile already
            // moved to the tail is not moved again and the loop ends.
            if (offset != 0 && p.WeightValue(start) > near[near.Count - 1].WeightValue(start) + offset)
            {
                if (i < near.Count - aimCount)
                {
                    aimCount++;
                    near.Remove(p);
                    near.Add(p);
                    i--;
                    continue;
                }
            }

            // Candidates with no reachable straight neighbour are skipped, because no path can
            // enter them.
            bool isAround = false;
            foreach (PointInfo _p in p.aroundList.Values)
            {
                if (_p.isReach)
                {
                    isAround = true;
                    break;
                }
            }
            if (!isAround)
            {
                continue;
            }

            // aimLevel sets how soon an aimed tile may become the target. Stair and PortalEnter
            // get 0 and can be chosen at once. The listed types get -1, which only falls further
            // and never reaches 0, so they can only be picked by the random fallback below. All
            // other types get 1.
            if (p.isAimed)
            {
                switch (p.type)
                {
                    case GlobalConfig.PointType.Stair:
                    case GlobalConfig.PointType.PortalEnter:
                        p.aimLevel = 0;
                        break;
                    case GlobalConfig.PointType.Miner:
                    case GlobalConfig.PointType.Chest:
                    case GlobalConfig.PointType.BOSS:
                    case GlobalConfig.PointType.Statue:
                    case GlobalConfig.PointType.StatueAttack:
                    case GlobalConfig.PointType.Lamp:
                    case GlobalConfig.PointType.Portal:
                    case GlobalConfig.PointType.Death:
                    case GlobalConfig.PointType.Merchant:
                        p.aimLevel = -1;
                        break;
                    default:
                        p.aimLevel = 1;
                        break;
                }
                aimList.Add(p);
            }
            PointInfo aim = null;
            if (!p.isAimed)
            {
                aim = p;
            }
            else
            {
                // The first aimed tile at level 0 becomes the target, and each tile before it
                // loses one level. Example: a default tile A (level 1) drops to 0 on this pass;
                // when a later Stair tile is added, A is found at 0 first and chosen.
                for (int _i = 0; _i < aimList.Count; _i++)
                {
                    if (aimList[_i].aimLevel == 0)
                    {
                        aim = aimList[_i];
                        break;
                    }
                    aimList[_i].aimLevel--;
                }
            }
            // If the search fails, the warning is logged and the loop goes on to the next
            // candidate.
            if (aim != null)
            {
                List<PointInfo> road = roadList(start, aim);
                if (road != null)
                {
                    return road;
                }
                else
                {
                    Debug.LogWarning(aim.x + "-" + aim.y + "，无可到达路径");
                }
            }

        }

        // When no candidate gives a path, a random aimed tile is tried once, and the result may
        // still be null.
        if (aimList.Count > 0)
        {
            return roadList(start, aimList[UnityEngine.Random.Range(0, aimList.Count)]);
        }

        return null;
    }

    /// <summary>
    /// Searches from end back toward start, so each tile's parent points one step nearer end. The
    /// chain starting at start is the route.
    /// </summary>
    private static List<PointInfo> roadList(PointInfo start, PointInfo end)
    {
        if (start == null || end == null)
        {
            return null;
        }

        List<PointInfo> open = new List<PointInfo>();
        List<PointInfo> close = new List<PointInfo>();
        // end is added without a reachability check, so targets that cannot be walked on can still
        // be reached.
        open.Add(end);

        while (open.Count > 0)
        {
            // Takes the open tile with the lowest Value(start). Equal values collected in
            // minPointList may be broken at random.
            PointInfo minPoint = open[0];
            List<PointInfo> minPointList = new List<PointInfo>();
            for (int i = 1; i < open.Count; i++)
            {
                if (open[i].Value(start) < minPoint.Value(start))
                {
                    minPoint = open[i];
                    minPointList.Clear();
                    minPointList.Add(minPoint);
                }
                else if (open[i].Value(start) == minPoint.Value(start))
                {
                    minPointList.Add(open[i]);
                }
            }
            if (minPointList.Count > 1)
            {
                minPoint = minPointList[UnityEngine.Random.Range(0, minPointList.Count)];
            }

            open.Remove(minPoint);
            close.Add(minPoint);

            // The straight neighbours are visited in random order, so equal-length routes can
            // differ from call to call.
            List<PointInfo> arounds = aroundPoints(minPoint);
            while (arounds.Count > 0)
            {
                PointInfo p = arounds[UnityEngine.Random.Range(0, arounds.Count)];
                arounds.Remove(p);
                // start is accepted before the isReach test, so the search can end on a start tile
                // that is not walkable.
                if(p == start)
                {
                    p.parent = minPoint;
                    open.Add(p);
                    break;
                }
                if (!p.isReach)
                {
                    continue;
                }

                if (close.Contains(p))
                {
                    continue;
                }
                // A tile already open is re-parented when going through minPoint gives it a
                // shorter chain, measured by G().
                if (open.Contains(p))
                {
                    if (minPoint.G() + 1 < p.G())
                    {
                        p.parent = minPoint;
                    }
                }
                else
                {
                    p.parent = minPoint;

                    open.Add(p);
                }
            }

            if (open.Contains(start))
            {
                break;
            }
        }

        // If start never got a parent, end could not reach it and there is no route.
        if (start.parent == null)
        {
            ClearParent();
            return null;
        }

        List<PointInfo> road = new List<PointInfo>();

        // Each parent is inserted at the front, so the list runs from end to start. For start S,
        // parent A and end E, the result is [E, A, S].
        for (PointInfo p = start; p != null; p = p.parent)
        {
            road.Insert(0, p);
        }

        // The parent links are cleared so the next search's G() values and path walk do not pick
        // up stale chains.
        ClearParent();
        return road;
    }

    /// <summary>
    /// Returns the up-to-four straight neighbours by index, left, right, up, down, skipping any
    /// outside the grid. It does not use aroundList.
    /// </summary>
    private static List<PointInfo> aroundPoints(PointInfo p)
    {
        if (p == null || randomRoom == null || roomData == null)
        {
            return null;
        }

        List<PointInfo> arounds = new List<PointInfo>();
        if (p.x > 0)
        {
            arounds.Add(roomData[p.x - 1, p.y]);
        }
        if (p.x < randomRoom.X - 1)
        {
            arounds.Add(roomData[p.x + 1, p.y]);
        }
        if (p.y < randomRoom.Y - 1)
        {
            arounds.Add(roomData[p.x, p.y + 1]);
        }
        if (p.y > 0)
        {
            arounds.Add(roomData[p.x, p.y - 1]);
        }
        return arounds;
    }

    private static void ClearParent()
    {
        if (roomData == null || randomRoom == null)
        {
            return;
        }
		for (int i = 0; i < randomRoom.X; i++) {
			for (int j = 0; j < randomRoom.Y; j++) {
				PointInfo p = roomData[i,j];
				if (p != null) {
					p.parent = null;
				}
			}
		}
	}
}
