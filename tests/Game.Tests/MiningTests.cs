using EngineHost;
using UnityEngine;
using Xunit;

// A floor that is mined: the leader walks to a mine (MinerInfo.UpdateMiner) and digs it (PointInfo.AttackMine).
[Collection("engine")]
public class MiningTests
{
    public MiningTests()
    {
        Host.Reset();
    }

    [Fact]
    public void MinerDiggingAMineRaisesGoldByTheMinesValue()
    {
        GlobalData.Init(new Protocol.PlayerData { Layer = 1, WeaponType = 2, Miners = { new Protocol.MinerData { Type = 0, Quality = 1, Level = 100, Status = true } } });
        bool loaded = false;
        GlobalResources.Loading(() => loaded = true);
        Assert.True(Host.RunUntil(() => loaded, 10));
        GlobalPool.Init();
        Host.RegisterScene("Main", () =>
        {
            GlobalController.mainCamera = new GameObject("camera").AddComponent<MainCamera>();
            GlobalController.goldUI = new GameObject("gold").AddComponent<GoldUI>();
        });
        Host.LoadScene("Main");
        Host.Step();

        // A corridor: the leader, ground, a gold mine; a second mine keeps the floor from settling.
        Protocol.RandomRoom room = new Protocol.RandomRoom { X = 4, Y = 3, RoomDataMineCount = 2 };
        for (int x = 0; x < 4; x++)
        {
            for (int y = 0; y < 3; y++)
            {
                int type = y != 1 ? (int)GlobalConfig.PointType.Wall : x < 2 ? (int)GlobalConfig.PointType.Ground : (int)GlobalConfig.PointType.Mine;
                room.RoomData.Add(new Protocol.PointInfo { X = x, Y = y, Type = type, TypeMine = (int)GlobalConfig.MineType.Gold, TypeQuality = (int)GlobalConfig.QualityType.Common });
            }
        }
        RoomManager.NewRoom2(room);
        PointInfo mine = RoomManager.pointInfoWithXY(2, 1);
        Main main = new GameObject("main").AddComponent<Main>();
        main.enabled = false;
        main.player = new MinerInfo(RoomManager.pointInfoWithXY(0, 1), GlobalData.me);
        main.player.point.setActive();

        GlobalGame.isPlaying = true;
        ValuePower before = GlobalData.user.CoinValue;
        bool dug = Host.RunUntil(() => { main.UpdateMiners(); return mine.type == GlobalConfig.PointType.Ground; }, 60);
        GlobalGame.isPlaying = false;

        Assert.True(dug);
        Assert.True(RoomManager.goldAdd > new ValuePower(0));
        Assert.Equal(before + RoomManager.goldAdd, GlobalData.user.CoinValue);
        Assert.Equal(1, RoomManager.roomDataMineCount);
    }
}
