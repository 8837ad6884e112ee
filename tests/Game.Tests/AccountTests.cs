using System;
using System.Net.Sockets;
using EngineHost;
using Net;
using Protocol;
using Xunit;

// Sign-in, config, player data and the daily, share, rate and offline rewards against the game server stand-in.
[Collection("engine")]
public class AccountTests
{
    [Fact]
    public void AGuestSignsInAndGetsConfigAndData()
    {
        // SignIn with no phone yields a guest. The asserts after it check what sign-in loaded:
        // three skill configs, the 100-diamond start, three teams and the gold core at Common.
        User u = Stand.SignIn();
        Assert.True(u.Guest);
        Assert.Equal(3, GameConfig.skillConfigDic.Count);
        Assert.Equal(100, GlobalData.user.Diamond);
        Assert.Equal(GlobalConfig.MinerType.Me, GlobalData.me.Type);
        Assert.Equal(3, GlobalData.teamList.Count);
        Assert.Equal(GlobalConfig.QualityType.Common, GlobalData.coreDic[GlobalConfig.CoreType.CoreGold].Quality);
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // The server clock must agree with the local one to within five seconds either way. The
        // window also absorbs the request's round trip.
        Assert.InRange(Stand.Ask<ServerTimestampResp>(ServerTimestampModel.Request).Timestamp, now - 5, now + 5);
    }

    [Fact]
    public void ATokenTheServerDidNotIssueIsRefused()
    {
        User u = Stand.SignIn();
        // The id belongs to a real signed-in user, but the token was never issued for it, so the
        // login must fail with some nonzero code.
        Assert.NotEqual(0, Stand.Ask<LoginResp>(cb => LoginModel.Request((uint)u.Id, "forged", cb)).Br.Code);
    }

    [Fact]
    public void ASecondLoginKicksTheFirstAndItsLossReachesGlobalNet()
    {
        User u = Stand.SignIn();
        KickUser kick = null;
        // The kick handler is set before the second login so that the event cannot arrive before
        // anyone listens for it.
        KickUserModel.Event(k => kick = k);
        using TcpClient other = new TcpClient("127.0.0.1", Stand.Server.Port);
        // A raw second socket logs in with the same id and token, using NetManager directly
        // instead of GlobalNet. That makes Stand's connection the first one, and so the one
        // kicked.
        NetManager.Write(other.GetStream(), new LoginReq { UserId = (uint)u.Id, Token = u.Token });
        Assert.Equal(0, ((LoginResp)NetManager.Read(other.GetStream())).Br.Code);
        // The wait ends only when both the kick message has arrived and Stand's connection has
        // dropped.
        Assert.True(Host.RunUntil(() => kick != null && Stand.State == NetClientState.DISCONNECTED, 600));
        Assert.Equal(KickUserReason.Relogon, kick.Reason);
        Assert.False(GlobalNet.IsConnected());
    }

    [Fact]
    public void OldDataMigrates()
    {
        Stand.SignIn();
        MigrateOldDataReq old = new MigrateOldDataReq { Layer = 7, Diamond = 500 };
        old.Miners.Add(new MinerData { Type = 2, Quality = 3, Level = 4, Name = "", Status = true, Value = 60 });
        // After the reload, the migrated layer and diamonds replace the starting values (500, not
        // 600). Miner type 2 comes back as a Robot.
        Assert.Equal(0, Stand.Ask<MigrateOldDataResp>(cb => MigrageOldDataModel.Request(old, cb)).Br.Code);
        Stand.Reload();
        Assert.Equal(7, GlobalData.user.LayerAll());
        Assert.Equal(500, GlobalData.user.Diamond);
        Assert.Contains(GlobalData.miners, m => m.Type == GlobalConfig.MinerType.Robot && m.Level == 4);
    }

    [Fact]
    public void TheDailyRewardIsGivenOnceADay()
    {
        Stand.SignIn();
        Stand.Run(GlobalNet.RequestLoginRewardList());
        Assert.Equal(4, GlobalData.dailyList.Count);
        // A dailyDate of 0 stands for no claim made yet.
        Assert.Equal(0, GlobalData.dailyDate);
        LoginRewardResp r = Stand.Ask<LoginRewardResp>(LoginRewardModel.Request);
        Assert.Equal(0, r.Br.Code);
        Assert.Equal((int)GlobalConfig.DailyType.Diamond, r.Type);
        // The second claim on the same day must be refused with exactly code 6, not just any
        // nonzero code.
        Assert.Equal(6, Stand.Ask<LoginRewardResp>(LoginRewardModel.Request).Br.Code);
        Stand.Run(GlobalNet.RequestLoginRewardList());
        // After a claim, refreshing the list sets dailyDate to the time the next claim opens.
        Assert.Equal(r.NextValidTime, GlobalData.dailyDate);
        Stand.Reload();
        Assert.Equal(100 + r.Diamond, GlobalData.user.Diamond);
    }

    [Fact]
    public void ShareAndRateRewardsAreGivenOnce()
    {
        Stand.SignIn();
        Stand.Run(GlobalNet.RequestShareRewardInfo());
        Assert.Equal(0, GlobalData.shareDate);
        ShareRewardResp share = Stand.Ask<ShareRewardResp>(ShareRewardModel.Request);
        Assert.Equal(GameConfig.diamondRewardShare, share.Diamond);
        // The share reward is granted once; asking again is refused.
        Assert.NotEqual(0, Stand.Ask<ShareRewardResp>(ShareRewardModel.Request).Br.Code);
        Stand.Run(GlobalNet.RequestShareRewardInfo());
        Assert.Equal(share.NextValidTime, GlobalData.shareDate);
        Assert.Equal(GameConfig.diamondRewardRate, Stand.Ask<RateRewardResp>(RateRewardModel.Request).Diamond);
        // The rate reward, like the share reward, is refused on a second request.
        Assert.NotEqual(0, Stand.Ask<RateRewardResp>(RateRewardModel.Request).Br.Code);
        Stand.Reload();
        Assert.Equal(100 + GameConfig.diamondRewardShare + GameConfig.diamondRewardRate, GlobalData.user.Diamond);
        // Taking the rate reward also clears RateAble in the reloaded user.
        Assert.False(GlobalData.user.RateAble);
    }

    [Fact]
    public void NoOfflineRewardRightAfterSignIn()
    {
        Stand.SignIn();
        // Right after sign-in there is no offline time to count, so the offline reward request is
        // refused.
        Assert.NotEqual(0, Stand.Ask<OfflineRewardResp>(OfflineRewardModel.Request).Br.Code);
    }
}
