// Stand-in for the game server's rules: one handler per request of ProtoDic, with the prices the client's screens show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Google.Protobuf;
using Protocol;
using Q = GlobalConfig.QualityType;

public partial class GameServer
{
    // One a quality: the daily panel shows entry i with quality i + 1.
    static readonly GlobalConfig.DailyType[] dailyTypes =
    {
        GlobalConfig.DailyType.Diamond, GlobalConfig.DailyType.Chest, GlobalConfig.DailyType.Core, GlobalConfig.DailyType.Death,
    };

    Dictionary<Type, Func<Session, IMessage, IMessage>> MakeHandlers()
    {
        return new Dictionary<Type, Func<Session, IMessage, IMessage>>
        {
            [typeof(ServerTimestampReq)] = (s, m) => new ServerTimestampResp { Br = Code(Ok), Timestamp = Now() },
            [typeof(GuestAccountReq)] = (s, m) =>
            {
                User u = users.NewGuest();
                return new GuestAccountResp { Br = Code(Ok), UserId = (uint)u.Id, Token = u.Token };
            },
            [typeof(LoginReq)] = (s, m) => Login(s, (LoginReq)m),
            [typeof(ClientConfigReq)] = (s, m) => new ClientConfigResp { Br = Code(Ok), Config = config },
            [typeof(UserDataReq)] = (s, m) => new UserDataResp { Br = Code(Ok), PlayerData = s.Player.Data.Clone() },
            [typeof(MigrateOldDataReq)] = (s, m) => Migrate(s.Player, (MigrateOldDataReq)m),
            [typeof(RoomDataReq)] = (s, m) =>
            {
                s.Player.Room = MakeRoom(s.Player, ((RoomDataReq)m).MapType);
                return new RoomDataResp { Br = Code(Ok), RoomData = s.Player.Room };
            },
            [typeof(ExploreMapReq)] = (s, m) => Explore(s.Player, (ExploreMapReq)m),
            [typeof(RoomSettleReq)] = (s, m) =>
            {
                RoomSettleReq req = (RoomSettleReq)m;
                PlayerData d = s.Player.Data;
                d.Diamond += req.Diamond;
                AddGold(d, new ValuePower(req.GoldValue, req.GoldPower));
                int cave = req.HasCave && random.Next(5) == 0 ? 1 : 0;
                d.MagicCaveNum += cave;
                return new RoomSettleResp { Br = Code(Ok), Diamond = d.Diamond, GoldValue = d.GoldValue, GoldPower = d.GoldPower, MagicCaveNum = d.MagicCaveNum, MagicCaveDelta = cave };
            },
            [typeof(BossVerifyReq)] = (s, m) =>
            {
                PlayerData d = s.Player.Data;
                if (s.Player.Room == null || s.Player.Room.Type != (int)GlobalConfig.MapType.Boss)
                {
                    return Fail(m, NotNow);
                }
                s.Player.Room = null;
                BossVerifyResp resp = new BossVerifyResp { Br = Code(Ok), Layer = ++d.Layer, CoreNum = ++d.CoreCount };
                for (int i = 0; i < 5; i++)
                {
                    bool critical = random.Next(5) == 0;
                    resp.DiamondAddList.Add(new BossVerifyDiamondItem { Diamond = d.Layer * (critical ? 4 : 2), IsCriticalStrike = critical });
                    d.Diamond += d.Layer * (critical ? 4 : 2);
                }
                return resp;
            },
            [typeof(BossReliveReq)] = (s, m) => Pay(s.Player, 10 * s.Player.Data.Layer) ? new BossReliveResp { Br = Code(Ok), Diamond = 10 * s.Player.Data.Layer } : Fail(m, NoDiamond),
            [typeof(EquipWeaponReq)] = (s, m) =>
            {
                int type = ((EquipWeaponReq)m).CoreType;
                CoreData core = s.Player.Data.CoreItems.FirstOrDefault(c => c.CoreType == type);
                // No weapon (type 0) is always there to go back to.
                if (type != (int)GlobalConfig.CoreType.WeaponNone && (core == null || type >= 6 || core.Quality <= (int)Q.None))
                {
                    return Fail(m, Unknown);
                }
                s.Player.Data.WeaponType = type;
                return new EquipWeaponResp { Br = Code(Ok) };
            },
            [typeof(UseMagicCaveReq)] = (s, m) =>
            {
                PlayerData d = s.Player.Data;
                if (d.MagicCaveNum <= 0)
                {
                    return new UseMagicCaveResp { Br = Code(Unknown), MagicCaveNum = d.MagicCaveNum };
                }
                d.MagicCaveNum--;
                d.MagicCaveEventType = (int)GameConfig.CaveEventDic.Keys.ElementAt(random.Next(GameConfig.CaveEventDic.Count));
                d.MagicCaveQuality = 1 + random.Next(4);
                return new UseMagicCaveResp { Br = Code(Ok), EventType = d.MagicCaveEventType, Quality = d.MagicCaveQuality, MagicCaveNum = d.MagicCaveNum };
            },
            [typeof(MagicCaveSelectReq)] = (s, m) => SelectCave(s.Player, (MagicCaveSelectReq)m),
            [typeof(UseSkillReq)] = (s, m) => UseSkill(s.Player, (UseSkillReq)m),
            [typeof(MinerUpgradeReq)] = (s, m) =>
            {
                MinerUpgradeReq req = (MinerUpgradeReq)m;
                MinerData miner = Miner(s.Player, req.MinerId);
                if (miner == null || req.UpgradeLevel < 1 || miner.Level + req.UpgradeLevel > config.MinerMaxLevel)
                {
                    return Fail(m, Unknown);
                }
                // The leader costs diamonds; the others cost gold, which the client counts.
                // The client takes the team size from every reply, a refused one too.
                if (miner.Type == 0 && !Pay(s.Player, GlobalGame.cardDiamondWithLevel(miner.Level, req.UpgradeLevel)))
                {
                    return new MinerUpgradeResp { Br = Code(NoDiamond), TeamMaxMinerCnt = TeamMax(s.Player) };
                }
                miner.Level += req.UpgradeLevel;
                return new MinerUpgradeResp { Br = Code(Ok), MinerData = miner, TeamMaxMinerCnt = TeamMax(s.Player) };
            },
            [typeof(HireMinerReq)] = (s, m) => Hire(s.Player, ((HireMinerReq)m).Ids, true),
            [typeof(AddMinerToTeamReq)] = (s, m) =>
            {
                AddMinerToTeamReq req = (AddMinerToTeamReq)m;
                MinerData miner = Miner(s.Player, req.MinerId);
                Protocol.TeamData team = s.Player.Data.Teams.FirstOrDefault(t => t.Id == req.TeamId);
                if (miner == null || !miner.Status || miner.Type == 0 || team == null || team.MinerIds.Contains(miner.Id) || team.MinerIds.Count >= TeamMax(s.Player))
                {
                    return Fail(m, Unknown);
                }
                team.MinerIds.Add(miner.Id);
                return new AddMinerToTeamResp { Br = Code(Ok) };
            },
            [typeof(RemoveMinerFromTeamReq)] = (s, m) =>
            {
                RemoveMinerFromTeamReq req = (RemoveMinerFromTeamReq)m;
                Protocol.TeamData team = s.Player.Data.Teams.FirstOrDefault(t => t.Id == req.TeamId);
                return team != null && team.MinerIds.Remove(req.MinerId) ? new RemoveMinerFromTeamResp { Br = Code(Ok) } : Fail(m, Unknown);
            },
            [typeof(SellMinerReq)] = (s, m) =>
            {
                SellMinerReq req = (SellMinerReq)m;
                List<MinerData> sold = req.MinerIds.Distinct().Select(id => Miner(s.Player, id)).ToList();
                if (sold.Count == 0 || sold.Any(x => x == null || x.Type == 0))
                {
                    return Fail(m, Unknown);
                }
                SellMinerResp resp = new SellMinerResp { Br = Code(Ok) };
                foreach (MinerData x in sold)
                {
                    RemoveMiner(s.Player.Data, x);
                    resp.Diamond += Pow(5, x.Quality - 1) * Pow(2, x.Star);
                    resp.SoldMiners.Add(x.Id);
                }
                s.Player.Data.Diamond += resp.Diamond;
                return resp;
            },
            [typeof(SwitchTeamReq)] = (s, m) =>
            {
                int id = ((SwitchTeamReq)m).TeamId;
                if (!s.Player.Data.Teams.Any(t => t.Id == id))
                {
                    return Fail(m, Unknown);
                }
                s.Player.Data.ActiveTeam = id;
                return new SwitchTeamResp { Br = Code(Ok), ActiveTeamId = id };
            },
            [typeof(RenameMinerReq)] = (s, m) =>
            {
                RenameMinerReq req = (RenameMinerReq)m;
                MinerData miner = Miner(s.Player, req.MinerId);
                if (miner == null || string.IsNullOrEmpty(req.NewName))
                {
                    return Fail(m, Unknown);
                }
                miner.Name = "@" + req.NewName;
                return new RenameMinerResp { Br = Code(Ok) };
            },
            [typeof(RerollMinerValueReq)] = (s, m) =>
            {
                MinerData miner = Miner(s.Player, ((RerollMinerValueReq)m).MinerId);
                if (miner == null || !miner.Status)
                {
                    return Fail(m, Unknown);
                }
                long cost = Pow(5, miner.Quality - 1) * (1 + miner.Star);
                if (!Pay(s.Player, cost))
                {
                    return Fail(m, NoDiamond);
                }
                miner.Value = Math.Max(miner.Value, RandomValue((Q)miner.Quality));
                return new RerollMinerValueResp { Br = Code(Ok), MinerData = miner, Cost = cost };
            },
            [typeof(UpgradeMinerStarReq)] = (s, m) => UpgradeStar(s.Player, (UpgradeMinerStarReq)m, true),
            [typeof(UpgradeMinerQualityReq)] = (s, m) =>
            {
                MinerData miner = Miner(s.Player, ((UpgradeMinerQualityReq)m).MinerId);
                if (miner == null || miner.Star < config.MinerStarMax || miner.Quality >= (int)Q.Legendary)
                {
                    return Fail(m, Unknown);
                }
                miner.Quality++;
                miner.Star = 0;
                miner.Value = RandomValue((Q)miner.Quality);
                return new UpgradeMinerQualityResp { Br = Code(Ok), Miner = miner };
            },
            [typeof(ConfigAutoSellReq)] = (s, m) =>
            {
                foreach (AutoSell a in ((ConfigAutoSellReq)m).Configs)
                {
                    AutoSell own = s.Player.Data.AutoSellConfig.Config.FirstOrDefault(x => x.FirstLevelType == a.FirstLevelType && x.Quality == a.Quality);
                    if (own == null)
                    {
                        return Fail(m, Unknown);
                    }
                    own.IsAutoSell = a.IsAutoSell;
                }
                return new ConfigAutoSellResp { Br = Code(Ok) };
            },
            [typeof(OpenChestReq)] = (s, m) => OpenChests(s.Player, ((OpenChestReq)m).ChestIds, true),
            [typeof(SellChestReq)] = (s, m) =>
            {
                SellChestReq req = (SellChestReq)m;
                List<ChestData> sold = req.ChestIds.Distinct().Select(id => Chest(s.Player, id)).ToList();
                if (sold.Count == 0 || sold.Contains(null))
                {
                    return Fail(m, Unknown);
                }
                SellChestResp resp = new SellChestResp { Br = Code(Ok) };
                foreach (ChestData c in sold)
                {
                    s.Player.Data.Chests.Remove(c);
                    resp.Diamond += Pow(5, c.Quality - 1);
                    resp.SoldChests.Add(c.Id);
                }
                s.Player.Data.Diamond += resp.Diamond;
                return resp;
            },
            [typeof(OpenCoreReq)] = (s, m) =>
            {
                PlayerData d = s.Player.Data;
                if (d.CoreCount <= 0)
                {
                    return Fail(m, Unknown);
                }
                d.CoreCount--;
                CoreData got = new CoreData { CoreType = d.CoreItems[random.Next(d.CoreItems.Count)].CoreType, Quality = (int)RandomQuality() };
                OpenCoreResp resp = new OpenCoreResp { Br = Code(Ok), CoreData = got };
                CoreData own = d.CoreItems.First(c => c.CoreType == got.CoreType);
                if (own.Quality < got.Quality)
                {
                    own.Quality = got.Quality;
                }
                else
                {
                    resp.PieceItem = AddItem(d, GlobalConfig.ItemType.CorePiece, got.Quality, GameConfig.countScaleOfCoreByQuality[(Q)got.Quality]);
                }
                return resp;
            },
            [typeof(RateRewardReq)] = (s, m) =>
            {
                PlayerData d = s.Player.Data;
                if (d.IsRateRewardGotten)
                {
                    return Fail(m, NotNow);
                }
                d.IsRateRewardGotten = true;
                d.Diamond += config.DiamondRewardRate;
                return new RateRewardResp { Br = Code(Ok), Diamond = config.DiamondRewardRate };
            },
            [typeof(ShareRewardInfoReq)] = (s, m) => new ShareRewardInfoResp { Br = Code(Ok), NextValidTime = s.Player.ShareNext },
            [typeof(ShareRewardReq)] = (s, m) =>
            {
                Player p = s.Player;
                if (Now() < p.ShareNext)
                {
                    return new ShareRewardResp { Br = Code(NotNow), NextValidTime = p.ShareNext };
                }
                p.ShareNext = Now() + 24 * 3600;
                p.Data.Diamond += config.DiamondRewardShare;
                return new ShareRewardResp { Br = Code(Ok), NextValidTime = p.ShareNext, Diamond = config.DiamondRewardShare };
            },
            [typeof(LoginRewardListReq)] = (s, m) =>
            {
                LoginRewardListResp resp = new LoginRewardListResp { Br = Code(Ok), Gotten = Now() < s.Player.DailyNext, NextValidTime = s.Player.DailyNext };
                resp.DailyTypeList.Add(dailyTypes.Select(t => (int)t));
                return resp;
            },
            [typeof(LoginRewardReq)] = (s, m) => LoginReward(s.Player, m),
            [typeof(OfflineRewardReq)] = (s, m) =>
            {
                Player p = s.Player;
                int minutes = (int)Math.Min((Now() - p.User.LastSeen) / 60, config.OfflineRewardMaxMinute);
                p.Offline = null;
                if (minutes < 1)
                {
                    return Fail(m, NotNow);
                }
                p.User.LastSeen = Now();
                return p.Offline = Reward(p.Data, minutes);
            },
            [typeof(GoldExchangeReq)] = (s, m) =>
            {
                long diamond = ((GoldExchangeReq)m).Diamond;
                if (diamond <= 0 || !Pay(s.Player, diamond))
                {
                    return Fail(m, NoDiamond);
                }
                ValuePower gold = ExchangeGold(s.Player, diamond);
                AddGold(s.Player.Data, gold);
                return new GoldExchangeResp { Br = Code(Ok), GoldValue = gold.value, GoldPower = gold.power };
            },
            [typeof(WatchAdsRewardReq)] = (s, m) => AdsReward(s.Player, (WatchAdsRewardReq)m),
        };
    }

    // A room of the game's own generator, copied field by field.
    Protocol.RandomRoom MakeRoom(Player p, int mapType)
    {
        global::RandomRoom g;
        lock (typeof(global::RandomRoom))
        {
            // The generator reads the game's GlobalData: a server with no game in its process fills it from the player.
            if (GlobalData.user == null || ownsGameData)
            {
                ownsGameData = true;
                GlobalData.Init(p.Data);
            }
            g = new global::RandomRoom((GlobalConfig.MapType)mapType);
        }
        Protocol.RandomRoom r = new Protocol.RandomRoom { X = g.x, Y = g.y, Type = mapType, RoomDataMineCount = g.roomDataMineCount };
        r.PassPointList.Add(g.passPointList.Select(V));
        r.AimPointList.Add(g.aimPointList.Select(V));
        r.SecretPointList.Add(g.secretPointList.Select(V));
        if (mapType == (int)GlobalConfig.MapType.Boss)
        {
            r.BossPoint = V(g.bossPoint);
        }
        if (g.roomMain != null)
        {
            r.RoomMain = new RoomArea { Rect = new RoomRect { Min = V(g.roomMain.rect.min), Max = V(g.roomMain.rect.max) } };
        }
        foreach (global::PointInfo q in g.roomData)
        {
            if (q == null)
            {
                continue;
            }
            Protocol.PointInfo o = new Protocol.PointInfo { X = q.x, Y = q.y, Type = (int)q.type, TypeMine = (int)q.typeMine, TypeDoor = (int)q.typeDoor, TypeQuality = (int)q.typeQuality };
            // The generator leaves a plain mine's type to the server: one in five gives diamonds.
            if (q.type == GlobalConfig.PointType.Mine && UnityEngine.Random.value >= 0.2f)
            {
                o.TypeMine = (int)GlobalConfig.MineType.Gold;
            }
            if (q.doorPassList != null)
            {
                o.DoorPassList.Add(q.doorPassList.Select(V));
            }
            if (q.minerData != null)
            {
                o.MinerData = new MinerData { Type = (int)q.minerData.Type, Quality = (int)q.minerData.Quality, Level = Math.Max(1, q.minerData.Level), Name = q.minerData.Name ?? "", Value = q.minerData.Value, Star = q.minerData.Star };
            }
            if (q.chestData != null)
            {
                o.ChestData = new ChestData { Quality = (int)q.chestData.Quality, Layer = q.chestData.Layer };
            }
            r.RoomData.Add(o);
        }
        return r;
    }

    static Protocol.Vector2 V(UnityEngine.Vector2 v)
    {
        return new Protocol.Vector2 { X = v.x, Y = v.y };
    }

    // Hands over the miner or chest that the last room holds at (x, y).
    IMessage Explore(Player p, ExploreMapReq req)
    {
        Protocol.PointInfo point = p.Room == null ? null : p.Room.RoomData.FirstOrDefault(o => o.X == req.X && o.Y == req.Y && (o.MinerData != null || o.ChestData != null));
        if (point == null)
        {
            return Fail(req, Unknown);
        }
        ExploreMapResp resp = new ExploreMapResp { Br = Code(Ok) };
        if (point.MinerData != null)
        {
            resp.MinerData = point.MinerData;
            resp.MinerData.Id = p.NextId++;
            p.Data.Miners.Add(resp.MinerData);
            // No request carries the tutorial's step: a found miner means the client has passed SaveMiner.
            p.Data.CourseProgress = Math.Max(p.Data.CourseProgress, (int)GlobalConfig.ProgressType.SaveMiner + 1);
        }
        else
        {
            resp.ChestData = NewChest(p, point.ChestData.Quality);
        }
        point.MinerData = null;
        point.ChestData = null;
        return resp;
    }

    IMessage Hire(Player p, IEnumerable<int> ids, bool paid)
    {
        List<MinerData> list = ids.Distinct().Select(id => Miner(p, id)).ToList();
        HireMinerResp resp = new HireMinerResp();
        if (list.Count == 0 || list.Any(x => x == null || x.Status) || p.Data.Miners.Count(x => x.Status) + list.Count > config.MinerHiredCountMax + 1)
        {
            resp.Br = Code(Unknown);
            return resp;
        }
        int contract = CoreQuality(p, GlobalConfig.CoreType.CoreContract);
        long cost = paid ? list.Where(x => x.Quality > contract).Sum(x => Pow(5, x.Quality)) : 0;
        if (!Pay(p, cost))
        {
            resp.Br = Code(NoDiamond);
            return resp;
        }
        resp.Br = Code(Ok);
        resp.DiamondCost = cost;
        foreach (MinerData x in list)
        {
            x.Status = true;
            resp.HiredMiners.Add(new HiredMiner { MinerId = x.Id, TeamId = JoinTeam(p, x) });
        }
        return resp;
    }

    IMessage UpgradeStar(Player p, UpgradeMinerStarReq req, bool paid)
    {
        MinerData miner = Miner(p, req.MinerId);
        List<MinerData> stuff = req.StuffIds.Distinct().Select(id => Miner(p, id)).ToList();
        if (miner == null || miner.Star >= config.MinerStarMax || stuff.Any(x => x == null || x == miner || x.Type == 0))
        {
            return Fail(req, Unknown);
        }
        long cost = paid ? Pow(2, miner.Star) * Pow(5, miner.Quality) : 0;
        if (!Pay(p, cost))
        {
            return Fail(req, NoDiamond);
        }
        miner.Star++;
        foreach (MinerData x in stuff)
        {
            RemoveMiner(p.Data, x);
        }
        UpgradeMinerStarResp resp = new UpgradeMinerStarResp { Br = Code(Ok), Diamond = cost, MinerId = miner.Id };
        resp.StuffIds.Add(req.StuffIds);
        return resp;
    }

    IMessage OpenChests(Player p, IEnumerable<int> ids, bool paid)
    {
        List<ChestData> list = ids.Distinct().Select(id => Chest(p, id)).ToList();
        OpenChestResp resp = new OpenChestResp();
        if (list.Count == 0 || list.Contains(null))
        {
            resp.Br = Code(Unknown);
            return resp;
        }
        int key = CoreQuality(p, GlobalConfig.CoreType.CoreKey);
        long cost = paid ? list.Where(c => c.Quality > key).Sum(c => Pow(5, c.Quality)) : 0;
        if (!Pay(p, cost))
        {
            resp.Br = Code(NoDiamond);
            return resp;
        }
        resp.Br = Code(Ok);
        resp.DiamondCost = cost;
        foreach (ChestData c in list)
        {
            p.Data.Chests.Remove(c);
            resp.Items.Add(AddItem(p.Data, (GlobalConfig.ItemType)c.ItemTypePool[random.Next(c.ItemTypePool.Count)], c.Quality, 1));
            resp.OpenedChests.Add(c.Id);
        }
        return resp;
    }

    IMessage UseSkill(Player p, UseSkillReq req)
    {
        SkillData skill = p.Data.SkillManager.Skills.First(x => x.SkillType == (int)req.SkillType);
        Protocol.SkillConfig sc = config.SkillConfig[req.SkillType.ToString()];
        UseSkillResp resp = new UseSkillResp { Br = Code(Ok) };
        bool ready = Now() - skill.LastUseTime >= sc.Cd;
        if (!ready)
        {
            resp.Br = Code(NotNow);
        }
        else
        {
            skill.LastUseTime = Now();
        }
        resp.Timestamp = skill.LastUseTime;
        switch (req.SkillType)
        {
            case SkillType.Dig:
                ValuePower gold = ready ? GlobalGame.mineCoinWithLayer(p.Data.Layer) * new ValuePower(sc.Value) : new ValuePower(0);
                AddGold(p.Data, gold);
                resp.DigResp = new SkillDigResp { Value = gold.value, Power = gold.power };
                break;
            case SkillType.Craze:
                resp.CrazeResp = new SkillCrazeResp();
                break;
            default:
                OfflineRewardResp r = ready ? Reward(p.Data, sc.Value) : new OfflineRewardResp();
                resp.FastTimeResp = new SkillFastTimeResp { GoldValue = r.GoldValue, GoldPower = r.GoldPower, Diamond = r.Diamond };
                break;
        }
        return resp;
    }

    IMessage SelectCave(Player p, MagicCaveSelectReq req)
    {
        PlayerData d = p.Data;
        GlobalConfig.EventType e = (GlobalConfig.EventType)d.MagicCaveEventType;
        int q = d.MagicCaveQuality;
        if (e == GlobalConfig.EventType.None)
        {
            return Fail(req, Unknown);
        }
        MagicCaveSelectResp resp = new MagicCaveSelectResp { Br = Code(Ok) };
        if (e == GlobalConfig.EventType.Death && req.SelectIndex == 2)
        {
            // The Death pays diamonds for a Death miner; the client shows the price 5^(q+1).
            if (!Pay(p, Pow(5, q + 1)))
            {
                return Fail(req, NoDiamond);
            }
            MinerData death = NewMiner(p, GlobalConfig.MinerType.Death, Q.Legendary, true);
            resp.Death = new HiredMinerData { Miner = death, TeamId = JoinTeam(p, death), Diamond = (int)Pow(5, q + 1) };
        }
        else if (req.SelectIndex != 0)
        {
            resp.NoEvent = new NoEvent();
        }
        else if (e == GlobalConfig.EventType.DiamondWorld)
        {
            resp.Diamond = Pow(5, q) * 10;
            d.Diamond += resp.Diamond;
        }
        else if (e == GlobalConfig.EventType.GoldWorld || e == GlobalConfig.EventType.Genie)
        {
            ValuePower gold = GlobalGame.mineCoinWithLayer(d.Layer) * new ValuePower(100 * GameConfig.countScaleOfMineByQuality[(Q)q]);
            AddGold(d, gold);
            resp.Gold = new Gold { GoldValue = gold.value, GoldPower = gold.power };
        }
        else if (e == GlobalConfig.EventType.MinerWorld)
        {
            resp.Miners = new Miners();
            for (int i = 0; i < 3; i++)
            {
                resp.Miners.Miners_.Add(NewMiner(p, GlobalConfig.MinerType.Gold, (Q)q, false));
            }
        }
        else if (e == GlobalConfig.EventType.ChestWorld)
        {
            resp.Chests = new Chests();
            for (int i = 0; i < 3; i++)
            {
                resp.Chests.Chests_.Add(NewChest(p, q));
            }
        }
        else if (e == GlobalConfig.EventType.Lamp)
        {
            resp.Items = new Items();
            List<GlobalConfig.ItemType> types = GlobalGame.activeItemListWithLayer(d.Layer);
            resp.Items.Items_.Add(AddItem(d, types[random.Next(types.Count)], q, 1));
        }
        else if (e == GlobalConfig.EventType.Statue)
        {
            foreach (SkillData skill in d.SkillManager.Skills)
            {
                skill.LastUseTime = 0;
            }
            resp.ClearCd = new ClearCD();
        }
        else if (e == GlobalConfig.EventType.Core)
        {
            resp.Core = new Core { CoreNum = ++d.CoreCount, CoreNumDelta = 1 };
        }
        else
        {
            resp.NoEvent = new NoEvent();
        }
        d.MagicCaveEventType = 0;
        d.MagicCaveQuality = 0;
        return resp;
    }

    IMessage LoginReward(Player p, IMessage req)
    {
        if (Now() < p.DailyNext)
        {
            return new LoginRewardResp { Br = Code(NotNow), NextValidTime = p.DailyNext };
        }
        PlayerData d = p.Data;
        GlobalConfig.DailyType type = dailyTypes[p.DailyIndex++ % dailyTypes.Length];
        p.DailyNext = Now() + 24 * 3600;
        LoginRewardResp resp = new LoginRewardResp { Br = Code(Ok), NextValidTime = p.DailyNext, Type = (int)type, Quality = (int)Q.Rare };
        switch (type)
        {
            case GlobalConfig.DailyType.Diamond:
                resp.Diamond = 50;
                d.Diamond += 50;
                break;
            case GlobalConfig.DailyType.Chest:
                List<GlobalConfig.ItemType> types = GlobalGame.activeItemListWithLayer(d.Layer);
                resp.Item = AddItem(d, types[random.Next(types.Count)], resp.Quality, 1);
                break;
            case GlobalConfig.DailyType.Death:
                resp.Death = NewMiner(p, GlobalConfig.MinerType.Death, Q.Legendary, true);
                resp.TeamId = JoinTeam(p, resp.Death);
                break;
            default:
                resp.CoreNum = ++d.CoreCount;
                break;
        }
        return resp;
    }

    // WatchAdsRewardReq: the product's reward comes back as a NotifyBuyResult push.
    IMessage AdsReward(Player p, WatchAdsRewardReq req)
    {
        NotifyBuyResult n = new NotifyBuyResult { Br = Code(Ok), ProductType = req.ProductType, Type = NotifyBuyResultType.WatchAdsReward };
        JsonElement attach = string.IsNullOrEmpty(req.Attach) ? default : JsonDocument.Parse(req.Attach).RootElement;
        switch ((GlobalConfig.PayProductType)req.ProductType)
        {
            case GlobalConfig.PayProductType.Diamond:
                int add = config.PayConfigs.First(c => c.ProductType == (int)GlobalConfig.PayProductType.Diamond).Value1;
                p.Data.Diamond += add;
                n.BuyDiamondResult = new BuyDiamondResult { Diamond = p.Data.Diamond, DiamondDelta = add, BuyDiamondMultiple = p.Data.BuyDiamondMultiple };
                break;
            case GlobalConfig.PayProductType.Offline:
                // Doubles the offline reward just offered: the same minutes, its gold and diamonds once more.
                OfflineRewardResp offer = p.Offline;
                p.Offline = null;
                if (offer == null)
                {
                    n.Br = Code(NotNow);
                    break;
                }
                ValuePower gold = new ValuePower(offer.GoldValue, offer.GoldPower);
                AddGold(p.Data, gold);
                p.Data.Diamond += offer.Diamond;
                gold = gold * 2;
                n.OfflineRewardResp = new OfflineRewardResp { Br = Code(Ok), Minute = offer.Minute, GoldValue = gold.value, GoldPower = gold.power, Diamond = 2 * offer.Diamond };
                break;
            case GlobalConfig.PayProductType.Reborn:
                n.BossReliveResp = new BossReliveResp { Br = Code(Ok) };
                break;
            case GlobalConfig.PayProductType.Miner:
                n.HireMinerResp = (HireMinerResp)Hire(p, new[] { attach.GetProperty("miner_id").GetInt32() }, false);
                n.Br = n.HireMinerResp.Br;
                break;
            case GlobalConfig.PayProductType.Chest:
                n.OpenChestResp = (OpenChestResp)OpenChests(p, new[] { attach.GetProperty("chest_id").GetInt32() }, false);
                n.Br = n.OpenChestResp.Br;
                break;
            case GlobalConfig.PayProductType.Star:
                UpgradeMinerStarReq star = new UpgradeMinerStarReq { MinerId = attach.GetProperty("miner_id").GetInt32() };
                star.StuffIds.Add(attach.GetProperty("stuff_ids").EnumerateArray().Select(x => x.GetInt32()));
                n.UpgradeMinerStarResp = (UpgradeMinerStarResp)UpgradeStar(p, star, false);
                n.Br = n.UpgradeMinerStarResp.Br;
                break;
            default:
                n.Br = Code(Unknown);   // the rest is bought with money: never granted here
                break;
        }
        return n;
    }

    IMessage Migrate(Player p, MigrateOldDataReq req)
    {
        PlayerData d = p.Data;
        d.Layer = Math.Max(d.Layer, req.Layer);
        d.CourseProgress = Math.Max(d.CourseProgress, req.CourseProgress);
        d.Diamond = Math.Max(d.Diamond, req.Diamond);
        d.CoreCount = Math.Max(d.CoreCount, req.CoreCount);
        d.MagicCaveNum = Math.Max(d.MagicCaveNum, req.MagicCaveNum);
        foreach (MinerData m in req.Miners)
        {
            m.Id = p.NextId++;
            d.Miners.Add(m);
        }
        foreach (ChestData c in req.Chests)
        {
            NewChest(p, c.Quality).Layer = c.Layer;
        }
        foreach (Protocol.ItemInfo i in req.Items)
        {
            AddItem(d, (GlobalConfig.ItemType)i.ItemType, i.Quality, i.Num);
        }
        foreach (CoreData c in req.CoreDatas)
        {
            CoreData own = d.CoreItems.FirstOrDefault(x => x.CoreType == c.CoreType);
            if (own != null)
            {
                own.Quality = Math.Max(own.Quality, c.Quality);
            }
        }
        return new MigrateOldDataResp { Br = Code(Ok) };
    }

    // Gold and diamonds of some minutes of mining; the offline, fast-time and ad rewards.
    static OfflineRewardResp Reward(PlayerData d, int minutes)
    {
        ValuePower gold = GlobalGame.mineCoinWithLayer(Math.Max(1, d.Layer)) * new ValuePower(60L * minutes);
        AddGold(d, gold);
        d.Diamond += minutes / 10;
        return new OfflineRewardResp { Br = Code(Ok), GoldValue = gold.value, GoldPower = gold.power, Diamond = minutes / 10, Minute = minutes };
    }

    // The shop's gold for diamonds (ShopUI): diamonds x the floor's mine coin x the items' gold buff x the gold
    // product's value1/10000 x the gold core's value, in the client's own float steps.
    ValuePower ExchangeGold(Player p, long diamond)
    {
        PlayerData d = p.Data;
        int buff = 0;
        foreach (Protocol.ItemInfo i in d.Items)
        {
            if (config.ItemsConfg.TryGetValue(i.ItemType, out ItemConfg c) && c.BuffType == (int)GlobalConfig.ItemBuffType.GoldOutput && c.ValueDic.TryGetValue(i.Quality, out int v))
            {
                buff += v * i.Num;
            }
        }
        float buffAll = 100f * (100 + (int)(buff * ((100 + d.BuyBuffItem) / 100f)));
        float core = 1f + config.CoreTypeProperties[GlobalConfig.CoreType.CoreGold.ToString()].GoldEquip / 100f * config.CountScaleOfCoreByQuality[CoreQuality(p, GlobalConfig.CoreType.CoreGold)];
        int value1 = config.PayConfigs.First(c => c.PayType == (int)GlobalConfig.PayType.Gold).Value1;
        return new ValuePower(diamond) * GlobalGame.mineCoinWithLayer(d.Layer) * buffAll * (value1 / 10000f * core);
    }

    static MinerData Miner(Player p, int id)
    {
        return p.Data.Miners.FirstOrDefault(x => x.Id == id);
    }

    static ChestData Chest(Player p, int id)
    {
        return p.Data.Chests.FirstOrDefault(x => x.Id == id);
    }

    static void RemoveMiner(PlayerData d, MinerData m)
    {
        d.Miners.Remove(m);
        foreach (Protocol.TeamData t in d.Teams)
        {
            t.MinerIds.Remove(m.Id);
        }
    }

    static bool Pay(Player p, long diamonds)
    {
        if (p.Data.Diamond < diamonds)
        {
            return false;
        }
        p.Data.Diamond -= diamonds;
        return true;
    }

    static long Pow(long b, int e)
    {
        long r = 1;
        for (int i = 0; i < e; i++)
        {
            r *= b;
        }
        return r;
    }

    static void AddGold(PlayerData d, ValuePower add)
    {
        ValuePower sum = new ValuePower(d.GoldValue, d.GoldPower) + add;
        d.GoldValue = sum.value;
        d.GoldPower = sum.power;
    }

    static Protocol.ItemInfo AddItem(PlayerData d, GlobalConfig.ItemType type, int quality, int num)
    {
        Protocol.ItemInfo own = d.Items.FirstOrDefault(i => i.ItemType == (int)type && i.Quality == quality);
        if (own == null)
        {
            own = new Protocol.ItemInfo { ItemType = (int)type, Quality = quality };
            d.Items.Add(own);
        }
        own.Num += num;
        return new Protocol.ItemInfo { ItemType = (int)type, Quality = quality, Num = num };
    }

    static int CoreQuality(Player p, GlobalConfig.CoreType type)
    {
        CoreData c = p.Data.CoreItems.FirstOrDefault(x => x.CoreType == (int)type);
        return c == null ? 0 : c.Quality;
    }

    // Team size grows with the leader's level (MinerUI shows the next step as upgradeTeamCountList[TeamCount - 1]).
    int TeamMax(Player p)
    {
        MinerData leader = p.Data.Miners.First(x => x.Type == 0);
        return 1 + config.UpgradeTeamCountList.Count(l => l <= leader.Level);
    }

    // Puts a hired miner into the active team when it has room; -1 otherwise.
    int JoinTeam(Player p, MinerData m)
    {
        Protocol.TeamData team = p.Data.Teams.First(t => t.Id == p.Data.ActiveTeam);
        if (team.MinerIds.Count >= TeamMax(p))
        {
            return -1;
        }
        team.MinerIds.Add(m.Id);
        return team.Id;
    }

    int RandomValue(Q q)
    {
        UnityEngine.Vector2 range = GameConfig.minerValueWithQualityDic[q];
        return random.Next((int)range.x + 1, (int)range.y + 1);
    }

    Q RandomQuality()
    {
        int roll = random.Next(config.CoreQualityWeight.Sum());
        for (int i = 0; i < config.CoreQualityWeight.Count; i++)
        {
            roll -= config.CoreQualityWeight[i];
            if (roll < 0)
            {
                return (Q)(i + 1);
            }
        }
        return Q.Common;
    }

    MinerData NewMiner(Player p, GlobalConfig.MinerType type, Q q, bool hired)
    {
        MinerData m = new MinerData { Id = p.NextId++, Type = (int)type, Quality = (int)q, Level = 1, Name = GlobalCSV.RandomNameKey(), Value = RandomValue(q), Status = hired };
        p.Data.Miners.Add(m);
        return m;
    }

    ChestData NewChest(Player p, int quality)
    {
        ChestData c = new ChestData { Id = p.NextId++, Quality = quality, Layer = Math.Max(1, p.Data.Layer) };
        List<GlobalConfig.ItemType> types = GlobalGame.activeItemListWithLayer(c.Layer);
        for (int i = 0; i < 3; i++)
        {
            c.ItemTypePool.Add((int)types[random.Next(types.Count)]);
        }
        p.Data.Chests.Add(c);
        return c;
    }
}
