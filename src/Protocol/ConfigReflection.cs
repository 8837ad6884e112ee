#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>Holder for reflection information generated from config.proto</summary>
  public static class ConfigReflection {
    #region Descriptor
    /// <summary>File descriptor for config.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor first, so callers get a fully built
      // descriptor, never null. If construction threw, every access instead raises a
      // TypeInitializationException wrapping the original error.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only once, by the static constructor; nothing else in this class assigns it, so all
    /// readers share the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs a static constructor exactly once and blocks other threads until it finishes,
    /// so concurrent first reads of Descriptor cannot see a half-built value.
    /// </summary>
    static ConfigReflection() {
      // The fragments carry no meaning at their boundaries; only the concatenated text must be
      // valid Base64. Any change to a fragment that breaks the encoding makes FromBase64String
      // throw a FormatException, and the whole type fails to initialize.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgxjb25maWcucHJvdG8SCHByb3RvY29sItUCChJDb3JlVHlwZVByb3BlcnRp",
            "ZXMSDAoEZ29sZBgBIAEoBRIRCglnb2xkRXF1aXAYAiABKAUSEwoLYXR0YWNr",
            "U3BlZWQYAyABKAUSGAoQYXR0YWNrU3BlZWRFcXVpcBgEIAEoBRIOCgZkYW1h",
            "Z2UYBSABKAUSEwoLZGFtYWdlRXF1aXAYBiABKAUSEQoJbW92ZVNwZWVkGAcg",
            "ASgFEhYKDm1vdmVTcGVlZEVxdWlwGAggASgFEg8KB2RpYW1vbmQYCSABKAUS",
            "FAoMZGlhbW9uZEVxdWlwGAogASgFEhMKC2x1Y2tPZk1pbmVyGAsgASgFEg8K",
            "B3F1YWxpdHkYDCABKAUSEwoLbHVja09mQ2hlc3QYDSABKAUSFQoNb2ZmbGlu",
            "ZUluY29tZRgOIAEoBRIUCgxtYWdpY0NhdmVOdW0YDyABKAUSEAoIc2tpbGxB",
            "ZGQYECABKAUibQoLTWluZXJDb25maWcSDgoGYXR0YWNrGAEgASgBEhEKCXdh",
            "bGtTcGVlZBgCIAEoARITCgthdHRhY2tTcGVlZBgDIAEoARITCgthdHRhY2tS",
            "YW5nZRgEIAEoARIRCglzdGFyVmFsdWUYBSADKAUiPQoLU2tpbGxDb25maWcS",
            "CgoCY2QYASABKAUSEwoLdW5sb2NrTGV2ZWwYAiABKAUSDQoFdmFsdWUYAyAB",
            "KAUioAEKCUl0ZW1Db25mZxIMCgR0eXBlGAEgASgFEhAKCGJ1ZmZUeXBlGAIg",
            "ASgFEjMKCHZhbHVlRGljGAMgAygLMiEucHJvdG9jb2wuSXRlbUNvbmZnLlZh",
            "bHVlRGljRW50cnkSDQoFbGF5ZXIYBCABKAUaLwoNVmFsdWVEaWNFbnRyeRIL",
            "CgNrZXkYASABKAUSDQoFdmFsdWUYAiABKAU6AjgBIs4BCg1QYXlDb25maWdJ",
            "dGVtEhAKCHBheV90eXBlGAEgASgFEhQKDHByb2R1Y3RfdHlwZRgCIAEoBRIK",
            "CgJpZBgDIAEoCRI4CglwcmljZV9tYXAYBCADKAsyJS5wcm90b2NvbC5QYXlD",
            "b25maWdJdGVtLlByaWNlTWFwRW50cnkSDgoGdmFsdWUxGAUgASgFEg4KBnZh",
            "bHVlMhgGIAEoBRovCg1QcmljZU1hcEVudHJ5EgsKA2tleRgBIAEoBRINCgV2",
            "YWx1ZRgCIAEoBToCOAEiug8KBkNvbmZpZxIVCg1taW5lck1heExldmVsGAEg",
            "ASgFEhwKFHVwZ3JhZGVUZWFtQ291bnRMaXN0GAIgAygFEhYKDm1pbmVUeXBl",
            "V2VpZ2h0GAMgAygFEhIKCmdvbGRXZWlnaHQYBCABKAESFQoNZGlhbW9uZFdl",
            "aWdodBgFIAEoARIaChJtaW5lclF1YWxpdHlXZWlnaHQYBiADKAUSGAoQYm94",
            "UXVhbGl0eVdlaWdodBgHIAMoBRIZChFjb3JlUXVhbGl0eVdlaWdodBgIIAMo",
            "BRJQChhtaW5lckFjdGl2ZUxheWVyV2l0aFR5cGUYCSADKAsyLi5wcm90b2Nv",
            "bC5Db25maWcuTWluZXJBY3RpdmVMYXllcldpdGhUeXBlRW50cnkSRgoTbWlu",
            "ZXJWYWx1ZUJ5UXVhbGl0eRgKIAMoCzIpLnByb3RvY29sLkNvbmZpZy5NaW5l",
            "clZhbHVlQnlRdWFsaXR5RW50cnkSUgoZY291bnRTY2FsZU9mTWluZUJ5UXVh",
            "bGl0eRgLIAMoCzIvLnByb3RvY29sLkNvbmZpZy5Db3VudFNjYWxlT2ZNaW5l",
            "QnlRdWFsaXR5RW50cnkSUgoZY291bnRTY2FsZU9mSXRlbUJ5UXVhbGl0eRgM",
            "IAMoCzIvLnByb3RvY29sLkNvbmZpZy5Db3VudFNjYWxlT2ZJdGVtQnlRdWFs",
            "aXR5RW50cnkSIgoaY29yZVBpZWNlTmVlZGVkQnlUcmFuc2Zvcm0YDSABKAUS",
            "GgoSZGlhbW9uZFJld2FyZFNoYXJlGA4gASgFEhkKEWRpYW1vbmRSZXdhcmRS",
            "YXRlGA8gASgFEhcKD2l0ZW1MYXllck9mZnNldBgQIAEoBRJEChJjb3JlVHlw",
            "ZVByb3BlcnRpZXMYESADKAsyKC5wcm90b2NvbC5Db25maWcuQ29yZVR5cGVQ",
            "cm9wZXJ0aWVzRW50cnkSFgoOY3JhemVCdWZmVmFsdWUYFSABKAUSGgoSYmF0",
            "dGxlRHVyYXRpb25CYXNlGBYgASgFEhQKDGF0dGFja0Jhc2VNZRgXIAEoBRIX",
            "Cg9hdHRhY2tBZGRXZWFwb24YGCABKAUSNgoLbWluZXJDb25maWcYGSADKAsy",
            "IS5wcm90b2NvbC5Db25maWcuTWluZXJDb25maWdFbnRyeRIUCgxtaW5lclN0",
            "YXJNYXgYGiABKAUSHAoUY2hlc3RPck1pbmVyQ291bnRNYXgYGyABKAUSGgoS",
            "bWluZXJIaXJlZENvdW50TWF4GBwgASgFEhgKEHN0eWxlTGF5ZXJPZmZzZXQY",
            "HSABKAUSGQoRcGllY2VEaWFtb25kQ291bnQYHiABKAUSNgoLc2tpbGxDb25m",
            "aWcYHyADKAsyIS5wcm90b2NvbC5Db25maWcuU2tpbGxDb25maWdFbnRyeRJS",
            "Chljb3VudFNjYWxlT2ZDb3JlQnlRdWFsaXR5GCAgAygLMi8ucHJvdG9jb2wu",
            "Q29uZmlnLkNvdW50U2NhbGVPZkNvcmVCeVF1YWxpdHlFbnRyeRIeChZvZmZs",
            "aW5lUmV3YXJkTWF4TWludXRlGCEgASgFEhcKD2dpZnRBY3RpdmVMYXllchgi",
            "IAEoBRI0CgppdGVtc0NvbmZnGCMgAygLMiAucHJvdG9jb2wuQ29uZmlnLkl0",
            "ZW1zQ29uZmdFbnRyeRIsCgtwYXlfY29uZmlncxgkIAMoCzIXLnByb3RvY29s",
            "LlBheUNvbmZpZ0l0ZW0SEwoLbWF4X2RpYW1vbmQYJSABKAMSEwoLYWRzX3No",
            "b3dfY2QYJiABKAUaPwodTWluZXJBY3RpdmVMYXllcldpdGhUeXBlRW50cnkS",
            "CwoDa2V5GAEgASgFEg0KBXZhbHVlGAIgASgFOgI4ARo6ChhNaW5lclZhbHVl",
            "QnlRdWFsaXR5RW50cnkSCwoDa2V5GAEgASgFEg0KBXZhbHVlGAIgASgJOgI4",
            "ARpACh5Db3VudFNjYWxlT2ZNaW5lQnlRdWFsaXR5RW50cnkSCwoDa2V5GAEg",
            "ASgFEg0KBXZhbHVlGAIgASgFOgI4ARpACh5Db3VudFNjYWxlT2ZJdGVtQnlR",
            "dWFsaXR5RW50cnkSCwoDa2V5GAEgASgFEg0KBXZhbHVlGAIgASgFOgI4ARpX",
            "ChdDb3JlVHlwZVByb3BlcnRpZXNFbnRyeRILCgNrZXkYASABKAkSKwoFdmFs",
            "dWUYAiABKAsyHC5wcm90b2NvbC5Db3JlVHlwZVByb3BlcnRpZXM6AjgBGkkK",
            "EE1pbmVyQ29uZmlnRW50cnkSCwoDa2V5GAEgASgJEiQKBXZhbHVlGAIgASgL",
            "MhUucHJvdG9jb2wuTWluZXJDb25maWc6AjgBGkkKEFNraWxsQ29uZmlnRW50",
            "cnkSCwoDa2V5GAEgASgJEiQKBXZhbHVlGAIgASgLMhUucHJvdG9jb2wuU2tp",
            "bGxDb25maWc6AjgBGkAKHkNvdW50U2NhbGVPZkNvcmVCeVF1YWxpdHlFbnRy",
            "eRILCgNrZXkYASABKAUSDQoFdmFsdWUYAiABKAU6AjgBGkYKD0l0ZW1zQ29u",
            "ZmdFbnRyeRILCgNrZXkYASABKAUSIgoFdmFsdWUYAiABKAsyEy5wcm90b2Nv",
            "bC5JdGVtQ29uZmc6AjgBYgZwcm90bzM="));
      // The empty dependency array means the schema is resolved without any other descriptor
      // files. The outer GeneratedClrTypeInfo passes null for top-level enums, so none are
      // registered. Each inner entry must sit in the same order as its message in the descriptor,
      // and its names array must follow field declaration order. For example, Config lists 35
      // names, so its 35th field binds to AdsShowCd. A reordered or miscounted list binds the
      // wrong property or fails during construction. The two nulls in each entry mean no oneofs
      // and no nested enums. Each null in the trailing array marks a nested message with no CLR
      // class of its own: ItemConfg and PayConfigItem have one each, Config has nine.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Protocol.CoreTypeProperties), global::Protocol.CoreTypeProperties.Parser, new[]{ "Gold", "GoldEquip", "AttackSpeed", "AttackSpeedEquip", "Damage", "DamageEquip", "MoveSpeed", "MoveSpeedEquip", "Diamond", "DiamondEquip", "LuckOfMiner", "Quality", "LuckOfChest", "OfflineIncome", "MagicCaveNum", "SkillAdd" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protocol.MinerConfig), global::Protocol.MinerConfig.Parser, new[]{ "Attack", "WalkSpeed", "AttackSpeed", "AttackRange", "StarValue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protocol.SkillConfig), global::Protocol.SkillConfig.Parser, new[]{ "Cd", "UnlockLevel", "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protocol.ItemConfg), global::Protocol.ItemConfg.Parser, new[]{ "Type", "BuffType", "ValueDic", "Layer" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protocol.PayConfigItem), global::Protocol.PayConfigItem.Parser, new[]{ "PayType", "ProductType", "Id", "PriceMap", "Value1", "Value2" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Protocol.Config), global::Protocol.Config.Parser, new[]{ "MinerMaxLevel", "UpgradeTeamCountList", "MineTypeWeight", "GoldWeight", "DiamondWeight", "MinerQualityWeight", "BoxQualityWeight", "CoreQualityWeight", "MinerActiveLayerWithType", "MinerValueByQuality", "CountScaleOfMineByQuality", "CountScaleOfItemByQuality", "CorePieceNeededByTransform", "DiamondRewardShare", "DiamondRewardRate", "ItemLayerOffset", "CoreTypeProperties", "CrazeBuffValue", "BattleDurationBase", "AttackBaseMe", "AttackAddWeapon", "MinerConfig", "MinerStarMax", "ChestOrMinerCountMax", "MinerHiredCountMax", "StyleLayerOffset", "PieceDiamondCount", "SkillConfig", "CountScaleOfCoreByQuality", "OfflineRewardMaxMinute", "GiftActiveLayer", "ItemsConfg", "PayConfigs", "MaxDiamond", "AdsShowCd" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, null, null, null, null, null, null, null, null, })
          }));
    }
    #endregion
  }
  #region Messages
  #endregion

}

#endregion Designer generated code
