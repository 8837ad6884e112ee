/*
 * Describes a rectangular room on a half-unit grid, with its neighbours, a parent link and door
 * data, plus a plain holder for reward totals.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoomInfo {

	public int x, y;
	public bool isBig, isSelect;
	public Vector2 pos;
	public float dis;
	public Rect rect;
	public List<RoomInfo> aroundList = new List<RoomInfo> ();
	public RoomInfo parent;

	public GlobalConfig.RoomType typeRoom;
	public GlobalConfig.DoorType typeDoor;
	public GlobalConfig.DirectType dirDoor;
	public GlobalConfig.PointType typePoint;

	public Vector2 posDoor;

	/// <summary>
	/// Odd sizes get a 0.5 offset so the rect edges fall on whole units; size (3,2) gives pos
	/// (0.5,0) and a rect with min (-1,-1) and size (3,2).
	/// </summary>
	public RoomInfo(int _x, int _y) {
		pos = new Vector2 (_x % 2 == 0 ? 0 : 0.5f, _y % 2 == 0 ? 0 : 0.5f);
		x = _x;
		y = _y;
		dis = Mathf.Abs (pos.x) + Mathf.Abs (pos.y);
		rect = new Rect(new Vector2(pos.x-_x*.5f, pos.y-_y*.5f), new Vector2(_x, _y));
	}

	/// <summary>
	/// Counts the steps up the parent chain; a room with no parent gives 0.
	/// </summary>
	public int G() {
		if (parent == null) {
			return 0;
		}
		return parent.G () + 1;
	}

	public void Move(Vector2 _pos) {
		pos += _pos;
		posDoor += _pos;
		dis = Mathf.Abs (pos.x) + Mathf.Abs (pos.y);
		rect = new Rect(new Vector2(pos.x-x*.5f, pos.y-y*.5f), new Vector2(x, y));
	}
};

public class RewardInfo {

	public long diamond;
	public ValuePower gold = new ValuePower(0, 0);
	public int chestSell;
	public int minerSell;
	public int caveCount;
	public int min;
	public List<Protocol.MinerData> miners = new List<Protocol.MinerData>();
	public List<Protocol.ChestData> chests = new List<Protocol.ChestData>();
};
