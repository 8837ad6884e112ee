/*
 * Checks the protobuf messages on their own, without the engine. Its tests check the descriptor
 * file names, a PlayerData round trip, every oneof case of MagicCaveSelectResp, and the two-way id
 * map in ProtoDic.
 */
using System;
using Google.Protobuf;
using Protocol;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void DescriptorsLoad()
    {
        // Each reflection class must name its own proto file.
        Assert.Equal("gs.proto", GsReflection.Descriptor.Name);
        Assert.Equal("data.proto", DataReflection.Descriptor.Name);
        Assert.Equal("config.proto", ConfigReflection.Descriptor.Name);
        Assert.Equal("room.proto", RoomReflection.Descriptor.Name);
        Assert.Equal("fight.proto", Msg.FightReflection.Descriptor.Name);
        // A generated class and an old one point at their own message in the shared descriptor.
        Assert.Equal("SellMinerResp", SellMinerResp.Descriptor.Name);
        Assert.Equal("LoginResp", LoginResp.Descriptor.Name);
    }

    [Fact]
    public void PlayerDataRoundTrip()
    {
        // Diamond is above the 32-bit range, so the round trip shows the 64-bit value survives.
        var p = new PlayerData { Layer = 12, Diamond = 5000000000L, GoldValue = 7, GoldPower = 3, ActiveTeam = 1 };
        p.Miners.Add(new MinerData { Id = 4, Type = 2, Quality = 3, Level = 9, Name = "m", Star = 2 });
        p.Chests.Add(new ChestData { Id = 8, Quality = 1, Layer = 12, ItemTypePool = { 1, 2 } });
        p.Teams.Add(new Protocol.TeamData { Id = 1, MinerIds = { 4 } });
        var q = PlayerData.Parser.ParseFrom(p.ToByteArray());
        // Protobuf messages compare by value, so this checks every field, including the nested
        // lists.
        Assert.Equal(p, q);
        Assert.Equal(5000000000L, q.Diamond);
        Assert.Equal(4, q.Teams[0].MinerIds[0]);
        Assert.Equal(new[] { 1, 2 }, q.Chests[0].ItemTypePool);
    }

    [Fact]
    public void MagicCaveSelectRespOneofsRoundTrip()
    {
        // One setter per case of the oneof; setting one member selects that case.
        var cases = new Action<MagicCaveSelectResp>[]
        {
            r => r.NoEvent = new NoEvent(),
            r => r.Diamond = 30,
            r => r.Gold = new Gold { GoldValue = 5, GoldPower = 2 },
            r => r.Death = new HiredMinerData { Miner = new MinerData { Id = 1 }, TeamId = 1 },
            r => r.Miners = new Miners { Miners_ = { new MinerData { Id = 2 } } },
            r => r.Items = new Items { Items_ = { new Protocol.ItemInfo { ItemType = 1, Num = 2 } } },
            r => r.Chests = new Chests(),
            r => r.ClearCd = new ClearCD(),
            r => r.Core = new Core { CoreNum = 3 },
            r => r.LoginRewardRefreshed = new LoginRewardRefreshed(),
            r => r.CoreAndDeath = new CoreAndDeath { Core = new Core { CoreNum = 1 } },
        };
        foreach (var set in cases)
        {
            // A fresh message each time, so only one case is set, next to the common Br and
            // NextEvent fields.
            var r = new MagicCaveSelectResp { Br = new BaseResponse(), NextEvent = 2 };
            set(r);
            var back = MagicCaveSelectResp.Parser.ParseFrom(r.ToByteArray());
            // The selected case is compared on its own before the whole message.
            Assert.Equal(r.DataCase, back.DataCase);
            Assert.Equal(r, back);
        }
    }

    [Fact]
    public void ProtoDicMapsIdsBothWays()
    {
        // ProtoType is a non-public nested enum, so it is read through reflection; each of its
        // values must map to a type and back to the same id.
        Type ids = typeof(Proto.ProtoDic).GetNestedType("ProtoType", System.Reflection.BindingFlags.NonPublic);
        foreach (int id in Enum.GetValues(ids))
        {
            Type t = Proto.ProtoDic.GetProtoTypeByProtoId(id);
            Assert.NotNull(t);
            Assert.Equal(id, Proto.ProtoDic.GetProtoIdByProtoType(t));
            Assert.True(Proto.ProtoDic.ContainProtoId(id));
        }
        // 999 is not in the enum, so it is unknown both ways.
        Assert.False(Proto.ProtoDic.ContainProtoId(999));
        Assert.Null(Proto.ProtoDic.GetProtoTypeByProtoId(999));
    }
}
