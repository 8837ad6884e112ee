using System.Collections;
using System.Linq;
using Protocol;
using Xunit;
using Event = GlobalConfig.EventType;
using Q = GlobalConfig.QualityType;

// Floors, the boss, the magic cave, skills, gold and weapons against the game server stand-in.
[Collection("engine")]
public class FloorTests
{
    static RoomDataResp Room(GlobalConfig.MapType type)
    {
        // Room wraps RoomDataModel's callback request so that the reply is returned directly.
        return Stand.Ask<RoomDataResp>(cb => RoomDataModel.Request(type, cb));
    }

    // Steps two requests side by side until both are done.
    static IEnumerator Together(IEnumerator a, IEnumerator b)
    {
        // The single | makes both MoveNext calls run every round. A || would stop stepping b until
        // a had finished, so the two requests would no longer overlap.
        while (a.MoveNext() | b.MoveNext())
        {
            yield return null;
        }
    }

    [Fact]
    public void AFloorComesFromTheGeneratorAndItsMinerCanBeFoundOnce()
    {
        Stand.SignIn();
        RoomDataResp r = Room(GlobalConfig.MapType.Normal);
        Assert.Equal(0, r.Br.Code);
        Assert.Equal(0, r.RoomData.Type);
        // Every point on the floor lies inside the floor's X by Y size.
        Assert.True(r.RoomData.X > 0 && r.RoomData.RoomData.All(p => p.X < r.RoomData.X && p.Y < r.RoomData.Y));
        Assert.NotNull(r.RoomData.RoomMain);
        // A new player's floor (Progress <= 9) holds one miner in a secret room.
        Protocol.PointInfo at = r.RoomData.RoomData.First(p => p.MinerData != null);
        ExploreMapResp found = Stand.Ask<ExploreMapResp>(cb => ExploreMapModel.Request(at.X, at.Y, cb));
        Assert.Equal(0, found.Br.Code);
        Assert.NotEqual(0, found.MinerData.Id);
        // A miner that has already been found cannot be found again at the same point.
        Assert.NotEqual(0, Stand.Ask<ExploreMapResp>(cb => ExploreMapModel.Request(at.X, at.Y, cb)).Br.Code);
        // Two requests sent before a reply (two finds dug at once): each gets its own reply.
        ExploreMapResp[] both = new ExploreMapResp[2];
        // Both requests go out before either reply arrives. Each callback writes its own slot,
        // which shows that the replies are not swapped or dropped.
        Stand.Run(Together(ExploreMapModel.Request(at.X, at.Y, r => both[0] = r), ExploreMapModel.Request(at.X, at.Y, r => both[1] = r)));
        // Both are refused, because the miner at that point was already taken.
        Assert.All(both, r => Assert.NotEqual(0, r.Br.Code));
        Stand.Reload();
        Assert.Contains(GlobalData.minersNone, m => m.Id == found.MinerData.Id);
    }

    [Fact]
    public void TheFloorsTakeIsSettled()
    {
        Stand.SignIn();
        // Settling 12 diamonds and 30 gold takes the balance from 100 to 112 diamonds and sets the
        // coin value to 30.
        RoomSettleResp r = Stand.Ask<RoomSettleResp>(cb => RoomSettleModel.Request(12, new ValuePower(30), false, cb));
        Assert.Equal(112, r.Diamond);
        Stand.Reload();
        Assert.Equal(112, GlobalData.user.Diamond);
        Assert.Equal(30, GlobalData.user.CoinValue.value);
    }

    [Fact]
    public void ABossIsVerifiedOnlyInItsRoomAndRaisesTheLayer()
    {
        Stand.SignIn();
        // Verifying a boss before its room has been requested is refused.
        Assert.NotEqual(0, Stand.Ask<BossVerifyResp>(cb => BossVerifyModel.Request(3f, cb)).Br.Code);
        RoomDataResp room = Room(GlobalConfig.MapType.Boss);
        Assert.Equal(2, room.RoomData.Type);
        Assert.NotNull(room.RoomData.BossPoint);
        BossVerifyResp r = Stand.Ask<BossVerifyResp>(cb => BossVerifyModel.Request(3f, cb));
        Assert.Equal(0, r.Br.Code);
        Assert.Equal(2, r.Layer);
        Stand.Reload();
        Assert.Equal(2, GlobalData.user.LayerAll());
        Assert.Equal(r.CoreNum, GlobalData.user.CoreCount);
        // The layer rises from 1 to 2, the core count matches the reply, and the diamonds grow by
        // the sum of the reply's diamond list.
        Assert.Equal(100 + r.DiamondAddList.Sum(d => d.Diamond), GlobalData.user.Diamond);
    }

    [Fact]
    public void ReliveCostsTenDiamondsAFloor()
    {
        User u = Stand.SignIn();
        // Setting the server's copy of the balance directly makes the relive unaffordable, so it
        // is refused.
        u.Data.Diamond = 5;
        Assert.NotEqual(0, Stand.Ask<BossReliveResp>(BossReliveModel.Request).Br.Code);
        u.Data.Diamond = 100;
        // With 100 diamonds the relive costs 10, leaving 90.
        Assert.Equal(10, Stand.Ask<BossReliveResp>(BossReliveModel.Request).Diamond);
        Stand.Reload();
        Assert.Equal(90, GlobalData.user.Diamond);
    }

    [Fact]
    public void TheMagicCaveNeedsACaveAndPaysItsEvent()
    {
        User u = Stand.SignIn();
        Assert.NotEqual(0, Stand.Ask<UseMagicCaveResp>(UseMagicCaveModel.Request).Br.Code);
        Assert.NotEqual(0, Stand.Ask<MagicCaveSelectResp>(cb => MagicCaveSelectModel.Request(0, cb)).Br.Code);
        // The cave use and select above were refused because the user had no cave. Granting one
        // makes the use succeed and roll an event.
        u.Data.MagicCaveNum = 1;
        UseMagicCaveResp cave = Stand.Ask<UseMagicCaveResp>(UseMagicCaveModel.Request);
        Assert.Equal(0, cave.Br.Code);
        Assert.NotEqual(0, cave.EventType);
        // The rolled event is then overwritten so that the payout is known: DiamondWorld at Rare
        // pays 250.
        u.Data.MagicCaveEventType = (int)Event.DiamondWorld;
        u.Data.MagicCaveQuality = (int)Q.Rare;
        Assert.Equal(250, Stand.Ask<MagicCaveSelectResp>(cb => MagicCaveSelectModel.Request(0, cb)).Diamond);
        u.Data.MagicCaveEventType = (int)Event.Death;
        u.Data.MagicCaveQuality = (int)Q.Legendary;     // 5^5 diamonds
        Assert.NotEqual(0, Stand.Ask<MagicCaveSelectResp>(cb => MagicCaveSelectModel.Request(2, cb)).Br.Code);
        Stand.Reload();
        // The one cave has been used, so Event is 0. Only the DiamondWorld payout reached the
        // balance: 100 + 250 = 350.
        Assert.Equal(0, GlobalData.user.Event);
        Assert.Equal(350, GlobalData.user.Diamond);
    }

    [Fact]
    public void ASkillWaitsForItsCoolDown()
    {
        Stand.SignIn();
        UseSkillResp dig = Stand.Ask<UseSkillResp>(cb => UseSkillModel.Request(GlobalConfig.SkillType.Dig, cb));
        Assert.Equal(0, dig.Br.Code);
        Assert.Equal(UseSkillResp.DataOneofCase.DigResp, dig.DataCase);
        UseSkillResp again = Stand.Ask<UseSkillResp>(cb => UseSkillModel.Request(GlobalConfig.SkillType.Dig, cb));
        Assert.NotEqual(0, again.Br.Code);
        // A use during the cool-down is refused and returns the same timestamp as the first use.
        // The reloaded skillTimeDic holds that timestamp.
        Assert.Equal(dig.Timestamp, again.Timestamp);
        Stand.Reload();
        Assert.Equal(dig.Timestamp, GlobalData.skillTimeDic[GlobalConfig.SkillType.Dig]);
    }

    [Fact]
    public void DiamondsBuyGold()
    {
        Stand.SignIn();
        // 101 diamonds is more than the 100 held, so the exchange is refused; 10 diamonds goes
        // through, leaving 90.
        Assert.NotEqual(0, Stand.Ask<GoldExchangeResp>(cb => GoldExchangeModel.Request(101, cb)).Br.Code);
        GoldExchangeResp r = Stand.Ask<GoldExchangeResp>(cb => GoldExchangeModel.Request(10, cb));
        Assert.Equal(0, r.Br.Code);
        Stand.Reload();
        Assert.Equal(90, GlobalData.user.Diamond);
        Assert.Equal(r.GoldValue, GlobalData.user.CoinValue.value);
    }

    [Fact]
    public void OnlyAnOwnedWeaponIsEquipped()
    {
        User u = Stand.SignIn();
        Assert.NotEqual(0, Stand.Ask<EquipWeaponResp>(cb => EquipWeaponModel.Request(2, cb)).Br.Code);
        // Core type 2 starts unowned, so equipping it is refused. Giving it a quality on the
        // server makes it owned.
        u.Data.CoreItems.First(c => c.CoreType == 2).Quality = 2;
        Assert.Equal(0, Stand.Ask<EquipWeaponResp>(cb => EquipWeaponModel.Request(2, cb)).Br.Code);
        Stand.Reload();
        Assert.Equal(2, GlobalData.user.Weapon);
    }
}
