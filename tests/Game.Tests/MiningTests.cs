/*
 * Runs one mining step by hand, without the full game. The test loads player data and resources,
 * builds a bare Main scene, and lays out a 3 by 4 room. It then calls Main.UpdateMiners on every
 * frame until the mine in front of the leader turns to ground. The constructor resets the host
 * before each test.
 */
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
        // One hired, level-100 miner on layer 1, enough to dig a common mine within the wait.
        GlobalData.Init(new Protocol.PlayerData { Layer = 1, WeaponType = 2, Miners = { new Protocol.MinerData { Type = 0, Quality = 1, Level = 100, Status = true } } });
        bool loaded = false;
        // Resources load over frames; the test waits for the callback before going on.
        GlobalResources.Loading(() => loaded = true);
        Assert.True(Host.RunUntil(() => loaded, 10));
        GlobalPool.Init();
        // The Main scene holds only the camera, gold display and animation canvas the mining code
        // reaches for.
        Host.RegisterScene("Main", () =>
        {
            GlobalController.mainCamera = new GameObject("camera").AddComponent<MainCamera>();
            GlobalController.goldUI = new GameObject("gold").AddComponent<GoldUI>();
            GlobalController.animationCanvas = new GameObject("animation");
        });
        Host.LoadScene("Main");
        Host.Step();

        // A corridor up the screen: the leader, ground, a gold mine in view; a second mine keeps the floor from settling.
        Protocol.RandomRoom room = new Protocol.RandomRoom { X = 3, Y = 4, RoomDataMineCount = 2 };
        for (int x = 0; x < 3; x++)
        {
            for (int y = 0; y < 4; y++)
            {
                // Columns 0 and 2 are wall; column 1 is ground at y 0 and 1 and mine at y 2 and 3,
                // which gives the two mines the room declares.
                int type = x != 1 ? (int)GlobalConfig.PointType.Wall : y < 2 ? (int)GlobalConfig.PointType.Ground : (int)GlobalConfig.PointType.Mine;
                room.RoomData.Add(new Protocol.PointInfo { X = x, Y = y, Type = type, TypeMine = (int)GlobalConfig.MineType.Gold, TypeQuality = (int)GlobalConfig.QualityType.Common });
            }
        }
        RoomManager.NewRoom2(room);
        PointInfo mine = RoomManager.pointInfoWithXY(1, 2);
        Main main = new GameObject("main").AddComponent<Main>();
        // Disabled so the engine does not update Main on its own; the loop below calls
        // UpdateMiners itself.
        main.enabled = false;
        // The leader stands at (1,0) on ground, two points below the first mine.
        main.player = new MinerInfo(RoomManager.pointInfoWithXY(1, 0), GlobalData.me);
        main.player.point.setActive();

        GlobalGame.isPlaying = true;
        ValuePower before = GlobalData.user.CoinValue;
        bool dug = Host.RunUntil(() => { main.UpdateMiners(); return mine.type == GlobalConfig.PointType.Ground; }, 60);
        // Play is switched off again so later steps in the test process see no game running.
        GlobalGame.isPlaying = false;

        Assert.True(dug);
        Assert.True(RoomManager.goldAdd > new ValuePower(0));
        // The player's gold rose by exactly what the room records as added.
        Assert.Equal(before + RoomManager.goldAdd, GlobalData.user.CoinValue);
        // One mine of the two remains, so the floor has not settled.
        Assert.Equal(1, RoomManager.roomDataMineCount);
    }
}
