// MinerInfo 的另一半: 站立时寻找目标 (RoomManager.roadList), 行走和攻击交给状态机 Update
public partial class MinerInfo
{
    /// <summary>
    /// On each frame, a standing miner on a stair hides itself and calls GoInToStair. Otherwise it
    /// asks for a road, using mode 0 for the player and 2 for others. A found road marks its first
    /// point as aimed and starts Walk, and each miss increases roadNull. The state machine then
    /// runs with dt scaled by stoneValue.
    /// </summary>
    public void UpdateMiner(float dt, bool isPlayer = false)
    {
        if (!gameObject.activeSelf)                                 // 已进入楼梯
        {
            return;
        }

        if (status == MinerStatus.Stand)
        {
            if (point.type == GlobalConfig.PointType.Stair)         // 走到楼梯: 全员进入后下一层
            {
                gameObject.SetActive(false);
                GlobalGame.GoInToStair();
                return;
            }

            road = RoomManager.roadList(point, isPlayer ? 0 : 2);   // 主角挖最近的, 其他矿工由远及近 (与主角分开)
            if (road == null)
            {
                roadNull++;
            }
            else
            {
                roadNull = 0;
                road[0].isAimed = true;
                changeStatus(MinerStatus.Walk);
            }
        }

        Update(dt * stoneValue);                                    // 石化越深动作越慢, 完全石化时停止
    }
}
