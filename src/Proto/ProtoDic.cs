/*
 * Maps protocol message ids to the Protocol message classes and back, using the private ProtoType
 * enum as the table: each member's name matches a class in the Protocol namespace and its value is
 * the wire id. Every lookup goes through enum names, so a new message needs a member named exactly
 * like its class.
 */
using System;
using Protocol;

namespace Proto
{
    public class ProtoDic
    {
        /// <summary>
        /// Each response id here is its request's id plus one, for example SwitchTeamReq 610 and
        /// SwitchTeamResp 611; the members need not be in numeric order.
        /// </summary>
        private enum ProtoType
        {
            ServerTimestampReq = 2,
            ServerTimestampResp = 3,
            ClientConfigReq = 4,
            ClientConfigResp = 5,
			KickUser = 6,
			MigrateOldDataReq = 7,
			MigrateOldDataResp = 8,
			RoomDataReq = 200,
			RoomDataResp = 201,
			BossVerifyReq = 202,
			BossVerifyResp = 203,
			RoomSettleReq = 204,
			RoomSettleResp = 205,
			ExploreMapReq = 206,
			ExploreMapResp = 207,
			BossReliveReq = 208,
			BossReliveResp = 209,
			EquipWeaponReq = 210,
			EquipWeaponResp = 211,
			UseMagicCaveReq = 212,
			UseMagicCaveResp = 213,
			MagicCaveSelectReq = 214,
			MagicCaveSelectResp = 215,
			GuestAccountReq = 100,
			GuestAccountResp = 101,
			LoginReq = 102,
			LoginResp = 103,
			UserDataReq = 104,
			UserDataResp = 105,
			UseSkillReq = 400,
			UseSkillResp = 401,
			MinerUpgradeReq = 600,
			MinerUpgradeResp = 601,
			HireMinerReq = 602,
			HireMinerResp = 603,
			AddMinerToTeamReq = 604,
			AddMinerToTeamResp = 605,
			RemoveMinerFromTeamReq = 606,
			RemoveMinerFromTeamResp = 607,
			SellMinerReq = 608,
			SellMinerResp = 609,
			SwitchTeamReq = 610,
			SwitchTeamResp = 611,
			RenameMinerReq = 612,
			RenameMinerResp = 613,
			RerollMinerValueReq = 614,
			RerollMinerValueResp = 615,
			UpgradeMinerStarReq = 616,
			UpgradeMinerStarResp = 617,
			ConfigAutoSellReq = 620,
			ConfigAutoSellResp = 621,
			OpenChestReq = 622,
			OpenChestResp = 623,
			SellChestReq = 624,
			SellChestResp = 625,
			OpenCoreReq = 626,
			OpenCoreResp = 627,
			UpgradeMinerQualityReq = 628,
			UpgradeMinerQualityResp = 629,
			RateRewardReq = 800,
			RateRewardResp = 801,
			ShareRewardReq = 802,
			ShareRewardResp = 803,
			LoginRewardListReq = 804,
			LoginRewardListResp = 805,
			LoginRewardReq = 806,
			LoginRewardResp = 807,
			OfflineRewardReq = 808,
			OfflineRewardResp = 809,
			ShareRewardInfoReq = 810,
			ShareRewardInfoResp = 811,
			NotifyBuyResult = 812,
			GoldExchangeReq = 813,
			GoldExchangeResp = 814,
			WatchAdsRewardReq = 815,
        }

        public static Type GetProtoTypeByProtoId(int protoId)
        {
            // An id that is not a member turns into its digits, so 999 gives "Protocol.999" and
            // Type.GetType returns null; 611 gives Protocol.SwitchTeamResp.
            Type t = Type.GetType("Protocol." + ((ProtoType)protoId).ToString());
            return t;
        }

        public static int GetProtoIdByProtoType(Type type)
        {
            // Only type.Name is used, so the namespace is ignored; typeof(UseSkillReq) gives 400,
            // while a name missing from the enum makes Enum.Parse throw ArgumentException.
            ProtoType protoType = (ProtoType)Enum.Parse(typeof(ProtoType), type.Name);
            return (int)protoType;
        }

        public static bool ContainProtoId(int protoId)
        {
            return Enum.IsDefined(typeof(ProtoType), protoId);
        }

        public static bool ContainProtoType(Type type)
        {
            // Runs the same parse as GetProtoIdByProtoType but turns the exception into false, so
            // a caller can test a type before asking for its id.
            try {
                ProtoType protoType = (ProtoType)Enum.Parse(typeof(ProtoType), type.Name);
            } catch  {
                return false; 
            }
            return true;
        }
    }
}
