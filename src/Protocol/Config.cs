/*
 * Holds one game-wide configuration record as a protobuf message and converts it to and from the
 * protobuf wire format. Single values sit in private fields behind plain properties. Lists and
 * keyed tables sit in readonly RepeatedField and MapField instances, which callers fill in place
 * through getter-only properties. Reading goes through Parser or MergeFrom(CodedInputStream),
 * which sends each wire tag to its field; writing goes through CalculateSize and WriteTo, which
 * must agree byte for byte and both skip single values equal to zero. Clone, Equals, GetHashCode
 * and MergeFrom(Config) cover the same set of fields, so a field added to one of them must be
 * added to all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages
  /// <summary>
  /// ////////////////////////////////////////////////////
  /// 游戏配置
  /// </summary>
  public sealed class Config : pb::IMessage<Config> {
    /// <summary>
    /// Shared parser. Each parse starts from the empty instance this lambda creates and fills it
    /// from the stream through MergeFrom, so a field missing from the data keeps its zero or empty
    /// default.
    /// </summary>
    private static readonly pb::MessageParser<Config> _parser = new pb::MessageParser<Config>(() => new Config());
    /// <summary>
    /// The map fields are created once and are replaced only in the copy constructor. Callers
    /// change them through getter-only properties, and readonly keeps every reference a caller
    /// holds pointing at the live table.
    /// </summary>
    private readonly pbc::MapField<int, int> minerActiveLayerWithType_ = new pbc::MapField<int, int>();
    private readonly pbc::MapField<int, string> minerValueByQuality_ = new pbc::MapField<int, string>();
    private readonly pbc::MapField<int, int> countScaleOfMineByQuality_ = new pbc::MapField<int, int>();
    private readonly pbc::MapField<int, int> countScaleOfItemByQuality_ = new pbc::MapField<int, int>();
    /// <summary>
    /// String-keyed tables whose values are nested messages; the map codecs further down parse each
    /// value with that nested type's own Parser.
    /// </summary>
    private readonly pbc::MapField<string, global::Protocol.CoreTypeProperties> coreTypeProperties_ = new pbc::MapField<string, global::Protocol.CoreTypeProperties>();
    private readonly pbc::MapField<string, global::Protocol.MinerConfig> minerConfig_ = new pbc::MapField<string, global::Protocol.MinerConfig>();
    private readonly pbc::MapField<string, global::Protocol.SkillConfig> skillConfig_ = new pbc::MapField<string, global::Protocol.SkillConfig>();
    private readonly pbc::MapField<int, int> countScaleOfCoreByQuality_ = new pbc::MapField<int, int>();
    /// <summary>
    /// Keyed by int rather than by string, unlike the other message-valued maps, so its codec reads
    /// each key as a varint.
    /// </summary>
    private readonly pbc::MapField<int, global::Protocol.ItemConfg> itemsConfg_ = new pbc::MapField<int, global::Protocol.ItemConfg>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Config> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message by position: index 5 among the message types of the file descriptor
      // held by ConfigReflection. That list keeps the declaration order of the top-level messages,
      // so the index must move if messages are reordered in the schema.
      get { return global::Protocol.ConfigReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation, so code that holds only an IMessage reaches the same
      // static descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Empty constructor used by the parser factory. Every collection already exists from its field
    /// initializer, so a new instance is empty but never has a null collection.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Config() {
    }

    /// <summary>
    /// Deep-copy constructor. Chaining to this() runs the field initializers first, and then each
    /// field is overwritten from the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Config(Config other) : this() {
      // Single values are value types or strings-free scalars, so plain assignment gives an
      // independent copy.
      minerMaxLevel_ = other.minerMaxLevel_;
      // Each list and map is replaced with its own Clone, so later edits to the copy do not appear
      // in the source. C# allows readonly fields to be reassigned only in a constructor, which is
      // why these assignments happen here.
      upgradeTeamCountList_ = other.upgradeTeamCountList_.Clone();
      mineTypeWeight_ = other.mineTypeWeight_.Clone();
      goldWeight_ = other.goldWeight_;
      diamondWeight_ = other.diamondWeight_;
      minerQualityWeight_ = other.minerQualityWeight_.Clone();
      boxQualityWeight_ = other.boxQualityWeight_.Clone();
      coreQualityWeight_ = other.coreQualityWeight_.Clone();
      minerActiveLayerWithType_ = other.minerActiveLayerWithType_.Clone();
      minerValueByQuality_ = other.minerValueByQuality_.Clone();
      countScaleOfMineByQuality_ = other.countScaleOfMineByQuality_.Clone();
      countScaleOfItemByQuality_ = other.countScaleOfItemByQuality_.Clone();
      corePieceNeededByTransform_ = other.corePieceNeededByTransform_;
      diamondRewardShare_ = other.diamondRewardShare_;
      diamondRewardRate_ = other.diamondRewardRate_;
      itemLayerOffset_ = other.itemLayerOffset_;
      coreTypeProperties_ = other.coreTypeProperties_.Clone();
      crazeBuffValue_ = other.crazeBuffValue_;
      battleDurationBase_ = other.battleDurationBase_;
      attackBaseMe_ = other.attackBaseMe_;
      attackAddWeapon_ = other.attackAddWeapon_;
      minerConfig_ = other.minerConfig_.Clone();
      minerStarMax_ = other.minerStarMax_;
      chestOrMinerCountMax_ = other.chestOrMinerCountMax_;
      minerHiredCountMax_ = other.minerHiredCountMax_;
      styleLayerOffset_ = other.styleLayerOffset_;
      pieceDiamondCount_ = other.pieceDiamondCount_;
      skillConfig_ = other.skillConfig_.Clone();
      countScaleOfCoreByQuality_ = other.countScaleOfCoreByQuality_.Clone();
      offlineRewardMaxMinute_ = other.offlineRewardMaxMinute_;
      giftActiveLayer_ = other.giftActiveLayer_;
      itemsConfg_ = other.itemsConfg_.Clone();
      payConfigs_ = other.payConfigs_.Clone();
      maxDiamond_ = other.maxDiamond_;
      adsShowCd_ = other.adsShowCd_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Config Clone() {
      // Calls the copy constructor, so Clone() and new Config(other) give the same result.
      return new Config(this);
    }

    /// <summary>Field number for the "miner_max_level" field.</summary>
    public const int MinerMaxLevelFieldNumber = 1;
    /// <summary>
    /// Backing field. 0 is the proto3 default and counts as unset: WriteTo leaves it out, and
    /// MergeFrom(Config) will not copy it over a nonzero value.
    /// </summary>
    private int minerMaxLevel_;
    /// <summary>
    /// 矿工最高等级
    ///开启对应层数后可以进行对应等级的矿区升级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinerMaxLevel {
      get { return minerMaxLevel_; }
      // The setter does no checking, so any int, negatives included, is stored as given.
      set {
        minerMaxLevel_ = value;
      }
    }

    /// <summary>Field number for the "upgrade_team_count_list" field.</summary>
    public const int UpgradeTeamCountListFieldNumber = 2;
    /// <summary>
    /// Codec tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2). This is the packed form, in
    /// which all elements share one length-prefixed block when written.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_upgradeTeamCountList_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// Getter-only list. Callers add and remove elements in place, and the reference stays the same
    /// for the life of the instance, except that the copy constructor gives a clone its own list.
    /// </summary>
    private readonly pbc::RepeatedField<int> upgradeTeamCountList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UpgradeTeamCountList {
      get { return upgradeTeamCountList_; }
    }

    /// <summary>Field number for the "mine_type_weight" field.</summary>
    public const int MineTypeWeightFieldNumber = 3;
    /// <summary>
    /// Same packed int32 layout as the list above; tag 26 is field 3 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_mineTypeWeight_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> mineTypeWeight_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 矿石类型的权重(金币，钻石，水晶1.....)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MineTypeWeight {
      get { return mineTypeWeight_; }
    }

    /// <summary>Field number for the "gold_weight" field.</summary>
    public const int GoldWeightFieldNumber = 4;
    /// <summary>
    /// Stored as a double and sent as a fixed 8-byte value, unlike the varint int fields.
    /// </summary>
    private double goldWeight_;
    /// <summary>
    /// 金币权重(点一个父节点的)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double GoldWeight {
      get { return goldWeight_; }
      set {
        goldWeight_ = value;
      }
    }

    /// <summary>Field number for the "diamond_weight" field.</summary>
    public const int DiamondWeightFieldNumber = 5;
    private double diamondWeight_;
    /// <summary>
    /// 钻石权重
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double DiamondWeight {
      get { return diamondWeight_; }
      set {
        diamondWeight_ = value;
      }
    }

    /// <summary>Field number for the "miner_quality_weight" field.</summary>
    public const int MinerQualityWeightFieldNumber = 6;
    /// <summary>
    /// Tags 50, 58 and 66 on this list and the next two are fields 6, 7 and 8 shifted left by three
    /// with wire type 2. All three are packed int32 lists.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_minerQualityWeight_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> minerQualityWeight_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 矿工品质权重(品质和升级配置里的品质序号一一对应依此类推)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MinerQualityWeight {
      get { return minerQualityWeight_; }
    }

    /// <summary>Field number for the "box_quality_weight" field.</summary>
    public const int BoxQualityWeightFieldNumber = 7;
    private static readonly pb::FieldCodec<int> _repeated_boxQualityWeight_codec
        = pb::FieldCodec.ForInt32(58);
    private readonly pbc::RepeatedField<int> boxQualityWeight_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 宝箱品质权重(同理品质和升级配置里的品质序号一一对应依次类推)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> BoxQualityWeight {
      get { return boxQualityWeight_; }
    }

    /// <summary>Field number for the "core_quality_weight" field.</summary>
    public const int CoreQualityWeightFieldNumber = 8;
    private static readonly pb::FieldCodec<int> _repeated_coreQualityWeight_codec
        = pb::FieldCodec.ForInt32(66);
    private readonly pbc::RepeatedField<int> coreQualityWeight_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 水晶品质权重(同理品质和升级配置里的品质序号一一对应依次类推)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> CoreQualityWeight {
      get { return coreQualityWeight_; }
    }

    /// <summary>Field number for the "miner_active_layer_with_type" field.</summary>
    public const int MinerActiveLayerWithTypeFieldNumber = 9;
    /// <summary>
    /// Map codec. Each entry is written as a small nested record under tag 74 (field 9,
    /// length-delimited). Inside it, the key is field 1 as a varint (tag 8) and the value is field
    /// 2 as a varint (tag 16).
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_minerActiveLayerWithType_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 74);
    /// <summary>
    /// 解锁矿工栏位置的类型和对应层数映射
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> MinerActiveLayerWithType {
      get { return minerActiveLayerWithType_; }
    }

    /// <summary>Field number for the "miner_value_by_quality" field.</summary>
    public const int MinerValueByQualityFieldNumber = 10;
    /// <summary>
    /// The value is a string, so its codec uses tag 18 (field 2, length-delimited) instead of the
    /// varint tag 16 used by the int-valued maps.
    /// </summary>
    private static readonly pbc::MapField<int, string>.Codec _map_minerValueByQuality_codec
        = new pbc::MapField<int, string>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForString(18), 82);
    /// <summary>
    /// 矿工等级和对应的宝石数的映射
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, string> MinerValueByQuality {
      get { return minerValueByQuality_; }
    }

    /// <summary>Field number for the "count_scale_of_mine_by_quality" field.</summary>
    public const int CountScaleOfMineByQualityFieldNumber = 11;
    private static readonly pbc::MapField<int, int>.Codec _map_countScaleOfMineByQuality_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 90);
    /// <summary>
    /// 矿工的品质对应产币速度加成的映射
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> CountScaleOfMineByQuality {
      get { return countScaleOfMineByQuality_; }
    }

    /// <summary>Field number for the "count_scale_of_item_by_quality" field.</summary>
    public const int CountScaleOfItemByQualityFieldNumber = 12;
    private static readonly pbc::MapField<int, int>.Codec _map_countScaleOfItemByQuality_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 98);
    /// <summary>
    /// 矿石的品质对应加成的映射
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> CountScaleOfItemByQuality {
      get { return countScaleOfItemByQuality_; }
    }

    /// <summary>Field number for the "core_piece_needed_by_transform" field.</summary>
    public const int CorePieceNeededByTransformFieldNumber = 13;
    /// <summary>
    /// Like every int field here, this is sent as a varint under a one-byte tag; here the tag is
    /// 104, which is 13 &lt;&lt; 3.
    /// </summary>
    private int corePieceNeededByTransform_;
    /// <summary>
    /// 置换传送阵水晶碎片需求数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CorePieceNeededByTransform {
      get { return corePieceNeededByTransform_; }
      set {
        corePieceNeededByTransform_ = value;
      }
    }

    /// <summary>Field number for the "diamond_reward_share" field.</summary>
    public const int DiamondRewardShareFieldNumber = 14;
    private int diamondRewardShare_;
    /// <summary>
    /// 钻石平分需求数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiamondRewardShare {
      get { return diamondRewardShare_; }
      set {
        diamondRewardShare_ = value;
      }
    }

    /// <summary>Field number for the "diamond_reward_rate" field.</summary>
    public const int DiamondRewardRateFieldNumber = 15;
    private int diamondRewardRate_;
    /// <summary>
    /// 挖矿平分需求倍数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiamondRewardRate {
      get { return diamondRewardRate_; }
      set {
        diamondRewardRate_ = value;
      }
    }

    /// <summary>Field number for the "item_layer_offset" field.</summary>
    public const int ItemLayerOffsetFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field number above 15. From this field on, scalar tags take two bytes
    /// on the wire, as WriteTo and CalculateSize show.
    /// </summary>
    private int itemLayerOffset_;
    /// <summary>
    /// 生成宝箱层偏移
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ItemLayerOffset {
      get { return itemLayerOffset_; }
      set {
        itemLayerOffset_ = value;
      }
    }

    /// <summary>Field number for the "core_type_properties" field.</summary>
    public const int CoreTypePropertiesFieldNumber = 17;
    /// <summary>
    /// The string key uses tag 10 (field 1, length-delimited) and the message value uses tag 18.
    /// The map's own tag, 138, is field 17 &lt;&lt; 3 | 2 and takes two bytes when written.
    /// </summary>
    private static readonly pbc::MapField<string, global::Protocol.CoreTypeProperties>.Codec _map_coreTypeProperties_codec
        = new pbc::MapField<string, global::Protocol.CoreTypeProperties>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForMessage(18, global::Protocol.CoreTypeProperties.Parser), 138);
    /// <summary>
    /// 水晶孔特性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, global::Protocol.CoreTypeProperties> CoreTypeProperties {
      get { return coreTypeProperties_; }
    }

    /// <summary>Field number for the "craze_buff_value" field.</summary>
    public const int CrazeBuffValueFieldNumber = 21;
    /// <summary>
    /// Field numbers jump from 17 to 21 here. Tags for fields 18 to 20 have no case in
    /// MergeFrom(CodedInputStream), so they are skipped on read.
    /// </summary>
    private int crazeBuffValue_;
    /// <summary>
    /// 狂化buff增加伤害
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CrazeBuffValue {
      get { return crazeBuffValue_; }
      set {
        crazeBuffValue_ = value;
      }
    }

    /// <summary>Field number for the "battle_duration_base" field.</summary>
    public const int BattleDurationBaseFieldNumber = 22;
    private int battleDurationBase_;
    /// <summary>
    /// 战斗间隔时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleDurationBase {
      get { return battleDurationBase_; }
      set {
        battleDurationBase_ = value;
      }
    }

    /// <summary>Field number for the "attack_base_me" field.</summary>
    public const int AttackBaseMeFieldNumber = 23;
    private int attackBaseMe_;
    /// <summary>
    /// 主角基础攻击力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttackBaseMe {
      get { return attackBaseMe_; }
      set {
        attackBaseMe_ = value;
      }
    }

    /// <summary>Field number for the "attack_add_weapon" field.</summary>
    public const int AttackAddWeaponFieldNumber = 24;
    private int attackAddWeapon_;
    /// <summary>
    /// 每把武器增加的攻击力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttackAddWeapon {
      get { return attackAddWeapon_; }
      set {
        attackAddWeapon_ = value;
      }
    }

    /// <summary>Field number for the "miner_config" field.</summary>
    public const int MinerConfigFieldNumber = 25;
    /// <summary>
    /// Map tag 202 is field 25 &lt;&lt; 3 | 2; values are parsed with MinerConfig.Parser.
    /// </summary>
    private static readonly pbc::MapField<string, global::Protocol.MinerConfig>.Codec _map_minerConfig_codec
        = new pbc::MapField<string, global::Protocol.MinerConfig>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForMessage(18, global::Protocol.MinerConfig.Parser), 202);
    /// <summary>
    /// 矿工配置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, global::Protocol.MinerConfig> MinerConfig {
      get { return minerConfig_; }
    }

    /// <summary>Field number for the "miner_star_max" field.</summary>
    public const int MinerStarMaxFieldNumber = 26;
    private int minerStarMax_;
    /// <summary>
    /// 星级上限
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinerStarMax {
      get { return minerStarMax_; }
      set {
        minerStarMax_ = value;
      }
    }

    /// <summary>Field number for the "chest_or_miner_count_max" field.</summary>
    public const int ChestOrMinerCountMaxFieldNumber = 27;
    private int chestOrMinerCountMax_;
    /// <summary>
    /// 宝箱或矿工数量上限，当数量达到上限时不再生成矿工或宝箱
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChestOrMinerCountMax {
      get { return chestOrMinerCountMax_; }
      set {
        chestOrMinerCountMax_ = value;
      }
    }

    /// <summary>Field number for the "miner_hired_count_max" field.</summary>
    public const int MinerHiredCountMaxFieldNumber = 28;
    private int minerHiredCountMax_;
    /// <summary>
    /// 雇佣矿工上限
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinerHiredCountMax {
      get { return minerHiredCountMax_; }
      set {
        minerHiredCountMax_ = value;
      }
    }

    /// <summary>Field number for the "style_layer_offset" field.</summary>
    public const int StyleLayerOffsetFieldNumber = 29;
    private int styleLayerOffset_;
    /// <summary>
    /// 生成造型层偏移
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StyleLayerOffset {
      get { return styleLayerOffset_; }
      set {
        styleLayerOffset_ = value;
      }
    }

    /// <summary>Field number for the "piece_diamond_count" field.</summary>
    public const int PieceDiamondCountFieldNumber = 30;
    private int pieceDiamondCount_;
    /// <summary>
    /// 碎片价值钻石
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PieceDiamondCount {
      get { return pieceDiamondCount_; }
      set {
        pieceDiamondCount_ = value;
      }
    }

    /// <summary>Field number for the "skill_config" field.</summary>
    public const int SkillConfigFieldNumber = 31;
    /// <summary>
    /// Map tag 250 is field 31 &lt;&lt; 3 | 2; values are parsed with SkillConfig.Parser.
    /// </summary>
    private static readonly pbc::MapField<string, global::Protocol.SkillConfig>.Codec _map_skillConfig_codec
        = new pbc::MapField<string, global::Protocol.SkillConfig>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForMessage(18, global::Protocol.SkillConfig.Parser), 250);
    /// <summary>
    /// 技能配置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, global::Protocol.SkillConfig> SkillConfig {
      get { return skillConfig_; }
    }

    /// <summary>Field number for the "count_scale_of_core_by_quality" field.</summary>
    public const int CountScaleOfCoreByQualityFieldNumber = 32;
    /// <summary>
    /// An int-to-int map like the other quality tables. Its tag, 258, is field 32 &lt;&lt; 3 | 2,
    /// the first map tag above 255.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_countScaleOfCoreByQuality_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 258);
    /// <summary>
    /// 水晶等级对应加成对应加成的映射
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> CountScaleOfCoreByQuality {
      get { return countScaleOfCoreByQuality_; }
    }

    /// <summary>Field number for the "offline_reward_max_minute" field.</summary>
    public const int OfflineRewardMaxMinuteFieldNumber = 33;
    /// <summary>
    /// Fields 33 and above use tags of 264 or more, whose second varint byte is 2 instead of 1.
    /// </summary>
    private int offlineRewardMaxMinute_;
    /// <summary>
    /// 离线奖励最大时间 分钟
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OfflineRewardMaxMinute {
      get { return offlineRewardMaxMinute_; }
      set {
        offlineRewardMaxMinute_ = value;
      }
    }

    /// <summary>Field number for the "gift_active_layer" field.</summary>
    public const int GiftActiveLayerFieldNumber = 34;
    private int giftActiveLayer_;
    /// <summary>
    /// 生成礼物层偏移
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GiftActiveLayer {
      get { return giftActiveLayer_; }
      set {
        giftActiveLayer_ = value;
      }
    }

    /// <summary>Field number for the "items_confg" field.</summary>
    public const int ItemsConfgFieldNumber = 35;
    /// <summary>
    /// Int key (tag 8) with ItemConfg message values (tag 18). The map tag, 282, is field 35
    /// &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ItemConfg>.Codec _map_itemsConfg_codec
        = new pbc::MapField<int, global::Protocol.ItemConfg>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ItemConfg.Parser), 282);
    /// <summary>
    /// 物品配置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ItemConfg> ItemsConfg {
      get { return itemsConfg_; }
    }

    /// <summary>Field number for the "pay_configs" field.</summary>
    public const int PayConfigsFieldNumber = 36;
    /// <summary>
    /// Lists of messages are never packed. Each PayConfigItem is written as its own
    /// length-delimited record under tag 290 (field 36 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.PayConfigItem> _repeated_payConfigs_codec
        = pb::FieldCodec.ForMessage(290, global::Protocol.PayConfigItem.Parser);
    private readonly pbc::RepeatedField<global::Protocol.PayConfigItem> payConfigs_ = new pbc::RepeatedField<global::Protocol.PayConfigItem>();
    /// <summary>
    /// 支付配置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.PayConfigItem> PayConfigs {
      get { return payConfigs_; }
    }

    /// <summary>Field number for the "max_diamond" field.</summary>
    public const int MaxDiamondFieldNumber = 37;
    /// <summary>
    /// The only 64-bit field, so it is written and sized with the Int64 helpers rather than the
    /// Int32 ones.
    /// </summary>
    private long maxDiamond_;
    /// <summary>
    /// 最多钻石上限
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MaxDiamond {
      get { return maxDiamond_; }
      set {
        maxDiamond_ = value;
      }
    }

    /// <summary>Field number for the "ads_show_cd" field.</summary>
    public const int AdsShowCdFieldNumber = 38;
    /// <summary>
    /// The last field. Its tag, 304, is the highest one MergeFrom(CodedInputStream) recognizes.
    /// </summary>
    private int adsShowCd_;
    /// <summary>
    /// 广告刷新时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AdsShowCd {
      get { return adsShowCd_; }
      set {
        adsShowCd_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null argument, or one that is not a Config, becomes null through the as cast and so
      // compares unequal.
      return Equals(other as Config);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Config other) {
      // The null check comes first, so the member comparisons below never dereference null.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // When both sides are the same reference, this returns at once without comparing each field.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, and the first difference returns false.
      if (MinerMaxLevel != other.MinerMaxLevel) return false;
      // Lists compare by length and by element order, so the same values in a different order are
      // unequal.
      if(!upgradeTeamCountList_.Equals(other.upgradeTeamCountList_)) return false;
      if(!mineTypeWeight_.Equals(other.mineTypeWeight_)) return false;
      // Doubles are compared exactly with != and no tolerance, so values that differ only by
      // rounding count as different.
      if (GoldWeight != other.GoldWeight) return false;
      if (DiamondWeight != other.DiamondWeight) return false;
      if(!minerQualityWeight_.Equals(other.minerQualityWeight_)) return false;
      if(!boxQualityWeight_.Equals(other.boxQualityWeight_)) return false;
      if(!coreQualityWeight_.Equals(other.coreQualityWeight_)) return false;
      // Maps compare by their key and value pairs, not by the order in which entries were
      // inserted.
      if (!MinerActiveLayerWithType.Equals(other.MinerActiveLayerWithType)) return false;
      if (!MinerValueByQuality.Equals(other.MinerValueByQuality)) return false;
      if (!CountScaleOfMineByQuality.Equals(other.CountScaleOfMineByQuality)) return false;
      if (!CountScaleOfItemByQuality.Equals(other.CountScaleOfItemByQuality)) return false;
      if (CorePieceNeededByTransform != other.CorePieceNeededByTransform) return false;
      if (DiamondRewardShare != other.DiamondRewardShare) return false;
      if (DiamondRewardRate != other.DiamondRewardRate) return false;
      if (ItemLayerOffset != other.ItemLayerOffset) return false;
      if (!CoreTypeProperties.Equals(other.CoreTypeProperties)) return false;
      if (CrazeBuffValue != other.CrazeBuffValue) return false;
      if (BattleDurationBase != other.BattleDurationBase) return false;
      if (AttackBaseMe != other.AttackBaseMe) return false;
      if (AttackAddWeapon != other.AttackAddWeapon) return false;
      if (!MinerConfig.Equals(other.MinerConfig)) return false;
      if (MinerStarMax != other.MinerStarMax) return false;
      if (ChestOrMinerCountMax != other.ChestOrMinerCountMax) return false;
      if (MinerHiredCountMax != other.MinerHiredCountMax) return false;
      if (StyleLayerOffset != other.StyleLayerOffset) return false;
      if (PieceDiamondCount != other.PieceDiamondCount) return false;
      if (!SkillConfig.Equals(other.SkillConfig)) return false;
      if (!CountScaleOfCoreByQuality.Equals(other.CountScaleOfCoreByQuality)) return false;
      if (OfflineRewardMaxMinute != other.OfflineRewardMaxMinute) return false;
      if (GiftActiveLayer != other.GiftActiveLayer) return false;
      if (!ItemsConfg.Equals(other.ItemsConfg)) return false;
      if(!payConfigs_.Equals(other.payConfigs_)) return false;
      if (MaxDiamond != other.MaxDiamond) return false;
      if (AdsShowCd != other.AdsShowCd) return false;
      // Reached only when every check above passes.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each field's hash. XOR makes the result independent of the order
      // in which fields are mixed in.
      int hash = 1;
      // A zero value is skipped, so a field left at its default adds nothing to the hash.
      if (MinerMaxLevel != 0) hash ^= MinerMaxLevel.GetHashCode();
      // Collections are always mixed in. Their hashes come from their contents, so messages that
      // compare equal get equal hashes.
      hash ^= upgradeTeamCountList_.GetHashCode();
      hash ^= mineTypeWeight_.GetHashCode();
      if (GoldWeight != 0D) hash ^= GoldWeight.GetHashCode();
      if (DiamondWeight != 0D) hash ^= DiamondWeight.GetHashCode();
      hash ^= minerQualityWeight_.GetHashCode();
      hash ^= boxQualityWeight_.GetHashCode();
      hash ^= coreQualityWeight_.GetHashCode();
      hash ^= MinerActiveLayerWithType.GetHashCode();
      hash ^= MinerValueByQuality.GetHashCode();
      hash ^= CountScaleOfMineByQuality.GetHashCode();
      hash ^= CountScaleOfItemByQuality.GetHashCode();
      if (CorePieceNeededByTransform != 0) hash ^= CorePieceNeededByTransform.GetHashCode();
      if (DiamondRewardShare != 0) hash ^= DiamondRewardShare.GetHashCode();
      if (DiamondRewardRate != 0) hash ^= DiamondRewardRate.GetHashCode();
      if (ItemLayerOffset != 0) hash ^= ItemLayerOffset.GetHashCode();
      hash ^= CoreTypeProperties.GetHashCode();
      if (CrazeBuffValue != 0) hash ^= CrazeBuffValue.GetHashCode();
      if (BattleDurationBase != 0) hash ^= BattleDurationBase.GetHashCode();
      if (AttackBaseMe != 0) hash ^= AttackBaseMe.GetHashCode();
      if (AttackAddWeapon != 0) hash ^= AttackAddWeapon.GetHashCode();
      hash ^= MinerConfig.GetHashCode();
      if (MinerStarMax != 0) hash ^= MinerStarMax.GetHashCode();
      if (ChestOrMinerCountMax != 0) hash ^= ChestOrMinerCountMax.GetHashCode();
      if (MinerHiredCountMax != 0) hash ^= MinerHiredCountMax.GetHashCode();
      if (StyleLayerOffset != 0) hash ^= StyleLayerOffset.GetHashCode();
      if (PieceDiamondCount != 0) hash ^= PieceDiamondCount.GetHashCode();
      hash ^= SkillConfig.GetHashCode();
      hash ^= CountScaleOfCoreByQuality.GetHashCode();
      if (OfflineRewardMaxMinute != 0) hash ^= OfflineRewardMaxMinute.GetHashCode();
      if (GiftActiveLayer != 0) hash ^= GiftActiveLayer.GetHashCode();
      hash ^= ItemsConfg.GetHashCode();
      hash ^= payConfigs_.GetHashCode();
      if (MaxDiamond != 0L) hash ^= MaxDiamond.GetHashCode();
      if (AdsShowCd != 0) hash ^= AdsShowCd.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the library's diagnostic formatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order. Each single value is a tag followed by the
    /// value, and each collection writes itself through its codec. The bytes written must match
    /// CalculateSize, because callers size their buffers from it before calling WriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the default, so nothing is written. A reader that finds no tag leaves the field at
      // 0.
      if (MinerMaxLevel != 0) {
        // Tag 8 is field 1 << 3 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt32(MinerMaxLevel);
      }
      // An empty list writes nothing. A non-empty list writes tag 18, then the byte length, then
      // each value as a varint.
      upgradeTeamCountList_.WriteTo(output, _repeated_upgradeTeamCountList_codec);
      mineTypeWeight_.WriteTo(output, _repeated_mineTypeWeight_codec);
      if (GoldWeight != 0D) {
        // Tag 33 is field 4 << 3 | 1; wire type 1 means a fixed 64-bit value.
        output.WriteRawTag(33);
        output.WriteDouble(GoldWeight);
      }
      if (DiamondWeight != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(DiamondWeight);
      }
      minerQualityWeight_.WriteTo(output, _repeated_minerQualityWeight_codec);
      boxQualityWeight_.WriteTo(output, _repeated_boxQualityWeight_codec);
      coreQualityWeight_.WriteTo(output, _repeated_coreQualityWeight_codec);
      // Each map entry is written separately under the map's tag, and an empty map writes nothing.
      minerActiveLayerWithType_.WriteTo(output, _map_minerActiveLayerWithType_codec);
      minerValueByQuality_.WriteTo(output, _map_minerValueByQuality_codec);
      countScaleOfMineByQuality_.WriteTo(output, _map_countScaleOfMineByQuality_codec);
      countScaleOfItemByQuality_.WriteTo(output, _map_countScaleOfItemByQuality_codec);
      if (CorePieceNeededByTransform != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(CorePieceNeededByTransform);
      }
      if (DiamondRewardShare != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(DiamondRewardShare);
      }
      if (DiamondRewardRate != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(DiamondRewardRate);
      }
      if (ItemLayerOffset != 0) {
        // Tag 128 for field 16 does not fit in one varint byte, so it is written as 128, 1. The
        // first byte holds the low seven bits (0) with the continuation bit set, and the second
        // holds 128 >> 7 = 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(ItemLayerOffset);
      }
      coreTypeProperties_.WriteTo(output, _map_coreTypeProperties_codec);
      if (CrazeBuffValue != 0) {
        // The pair 168, 1 encodes 168 = field 21 << 3. Fields 22 to 30 follow the same two-byte
        // pattern.
        output.WriteRawTag(168, 1);
        output.WriteInt32(CrazeBuffValue);
      }
      if (BattleDurationBase != 0) {
        output.WriteRawTag(176, 1);
        output.WriteInt32(BattleDurationBase);
      }
      if (AttackBaseMe != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(AttackBaseMe);
      }
      if (AttackAddWeapon != 0) {
        output.WriteRawTag(192, 1);
        output.WriteInt32(AttackAddWeapon);
      }
      minerConfig_.WriteTo(output, _map_minerConfig_codec);
      if (MinerStarMax != 0) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(MinerStarMax);
      }
      if (ChestOrMinerCountMax != 0) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(ChestOrMinerCountMax);
      }
      if (MinerHiredCountMax != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(MinerHiredCountMax);
      }
      if (StyleLayerOffset != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(StyleLayerOffset);
      }
      if (PieceDiamondCount != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(PieceDiamondCount);
      }
      skillConfig_.WriteTo(output, _map_skillConfig_codec);
      countScaleOfCoreByQuality_.WriteTo(output, _map_countScaleOfCoreByQuality_codec);
      if (OfflineRewardMaxMinute != 0) {
        // The pair 136, 2 encodes 264 = field 33 << 3. 264 & 127 = 8, and adding the continuation
        // bit gives 136; 264 >> 7 = 2.
        output.WriteRawTag(136, 2);
        output.WriteInt32(OfflineRewardMaxMinute);
      }
      if (GiftActiveLayer != 0) {
        output.WriteRawTag(144, 2);
        output.WriteInt32(GiftActiveLayer);
      }
      itemsConfg_.WriteTo(output, _map_itemsConfg_codec);
      payConfigs_.WriteTo(output, _repeated_payConfigs_codec);
      if (MaxDiamond != 0L) {
        // The pair 168, 2 encodes 296 = field 37 << 3, and the value follows as a 64-bit varint.
        output.WriteRawTag(168, 2);
        output.WriteInt64(MaxDiamond);
      }
      if (AdsShowCd != 0) {
        output.WriteRawTag(176, 2);
        output.WriteInt32(AdsShowCd);
      }
    }

    /// <summary>
    /// Adds up the tag bytes and value bytes of every field WriteTo would write, using the same
    /// zero checks, so the two methods must change together.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MinerMaxLevel != 0) {
        // One tag byte plus the varint length. For example, 5 takes 1 byte for a total of 2, and
        // 300 takes 2 bytes for a total of 3. Any negative int32 takes 10 bytes, because the
        // protobuf format sign-extends it to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinerMaxLevel);
      }
      size += upgradeTeamCountList_.CalculateSize(_repeated_upgradeTeamCountList_codec);
      size += mineTypeWeight_.CalculateSize(_repeated_mineTypeWeight_codec);
      if (GoldWeight != 0D) {
        // One tag byte plus a fixed 8-byte double, whatever the value.
        size += 1 + 8;
      }
      if (DiamondWeight != 0D) {
        size += 1 + 8;
      }
      size += minerQualityWeight_.CalculateSize(_repeated_minerQualityWeight_codec);
      size += boxQualityWeight_.CalculateSize(_repeated_boxQualityWeight_codec);
      size += coreQualityWeight_.CalculateSize(_repeated_coreQualityWeight_codec);
      size += minerActiveLayerWithType_.CalculateSize(_map_minerActiveLayerWithType_codec);
      size += minerValueByQuality_.CalculateSize(_map_minerValueByQuality_codec);
      size += countScaleOfMineByQuality_.CalculateSize(_map_countScaleOfMineByQuality_codec);
      size += countScaleOfItemByQuality_.CalculateSize(_map_countScaleOfItemByQuality_codec);
      if (CorePieceNeededByTransform != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CorePieceNeededByTransform);
      }
      if (DiamondRewardShare != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondRewardShare);
      }
      if (DiamondRewardRate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondRewardRate);
      }
      if (ItemLayerOffset != 0) {
        // Fields 16 and above need a 2-byte tag, matching the 128, 1 pair written in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ItemLayerOffset);
      }
      size += coreTypeProperties_.CalculateSize(_map_coreTypeProperties_codec);
      if (CrazeBuffValue != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CrazeBuffValue);
      }
      if (BattleDurationBase != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BattleDurationBase);
      }
      if (AttackBaseMe != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AttackBaseMe);
      }
      if (AttackAddWeapon != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AttackAddWeapon);
      }
      size += minerConfig_.CalculateSize(_map_minerConfig_codec);
      if (MinerStarMax != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MinerStarMax);
      }
      if (ChestOrMinerCountMax != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChestOrMinerCountMax);
      }
      if (MinerHiredCountMax != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MinerHiredCountMax);
      }
      if (StyleLayerOffset != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(StyleLayerOffset);
      }
      if (PieceDiamondCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PieceDiamondCount);
      }
      size += skillConfig_.CalculateSize(_map_skillConfig_codec);
      size += countScaleOfCoreByQuality_.CalculateSize(_map_countScaleOfCoreByQuality_codec);
      if (OfflineRewardMaxMinute != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(OfflineRewardMaxMinute);
      }
      if (GiftActiveLayer != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(GiftActiveLayer);
      }
      size += itemsConfg_.CalculateSize(_map_itemsConfg_codec);
      size += payConfigs_.CalculateSize(_repeated_payConfigs_codec);
      if (MaxDiamond != 0L) {
        // Int64 sizing; a negative value again costs 10 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(MaxDiamond);
      }
      if (AdsShowCd != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AdsShowCd);
      }
      return size;
    }

    /// <summary>
    /// Merges another instance into this one. Nonzero single values overwrite, lists are appended,
    /// and maps receive the other's entries. Zero values and empty collections in the other
    /// instance leave this one unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Config other) {
      // A null source does nothing rather than throwing an error.
      if (other == null) {
        return;
      }
      // A zero in the other instance cannot clear a nonzero value here, because zero means unset.
      if (other.MinerMaxLevel != 0) {
        MinerMaxLevel = other.MinerMaxLevel;
      }
      // Appends, so merging the same source twice duplicates its elements. For example, [1, 2]
      // merged with [3] gives [1, 2, 3].
      upgradeTeamCountList_.Add(other.upgradeTeamCountList_);
      mineTypeWeight_.Add(other.mineTypeWeight_);
      if (other.GoldWeight != 0D) {
        GoldWeight = other.GoldWeight;
      }
      if (other.DiamondWeight != 0D) {
        DiamondWeight = other.DiamondWeight;
      }
      minerQualityWeight_.Add(other.minerQualityWeight_);
      boxQualityWeight_.Add(other.boxQualityWeight_);
      coreQualityWeight_.Add(other.coreQualityWeight_);
      // The other instance's entries are added into this instance's own tables; the other's map
      // objects are not taken over.
      minerActiveLayerWithType_.Add(other.minerActiveLayerWithType_);
      minerValueByQuality_.Add(other.minerValueByQuality_);
      countScaleOfMineByQuality_.Add(other.countScaleOfMineByQuality_);
      countScaleOfItemByQuality_.Add(other.countScaleOfItemByQuality_);
      if (other.CorePieceNeededByTransform != 0) {
        CorePieceNeededByTransform = other.CorePieceNeededByTransform;
      }
      if (other.DiamondRewardShare != 0) {
        DiamondRewardShare = other.DiamondRewardShare;
      }
      if (other.DiamondRewardRate != 0) {
        DiamondRewardRate = other.DiamondRewardRate;
      }
      if (other.ItemLayerOffset != 0) {
        ItemLayerOffset = other.ItemLayerOffset;
      }
      coreTypeProperties_.Add(other.coreTypeProperties_);
      if (other.CrazeBuffValue != 0) {
        CrazeBuffValue = other.CrazeBuffValue;
      }
      if (other.BattleDurationBase != 0) {
        BattleDurationBase = other.BattleDurationBase;
      }
      if (other.AttackBaseMe != 0) {
        AttackBaseMe = other.AttackBaseMe;
      }
      if (other.AttackAddWeapon != 0) {
        AttackAddWeapon = other.AttackAddWeapon;
      }
      minerConfig_.Add(other.minerConfig_);
      if (other.MinerStarMax != 0) {
        MinerStarMax = other.MinerStarMax;
      }
      if (other.ChestOrMinerCountMax != 0) {
        ChestOrMinerCountMax = other.ChestOrMinerCountMax;
      }
      if (other.MinerHiredCountMax != 0) {
        MinerHiredCountMax = other.MinerHiredCountMax;
      }
      if (other.StyleLayerOffset != 0) {
        StyleLayerOffset = other.StyleLayerOffset;
      }
      if (other.PieceDiamondCount != 0) {
        PieceDiamondCount = other.PieceDiamondCount;
      }
      skillConfig_.Add(other.skillConfig_);
      countScaleOfCoreByQuality_.Add(other.countScaleOfCoreByQuality_);
      if (other.OfflineRewardMaxMinute != 0) {
        OfflineRewardMaxMinute = other.OfflineRewardMaxMinute;
      }
      if (other.GiftActiveLayer != 0) {
        GiftActiveLayer = other.GiftActiveLayer;
      }
      itemsConfg_.Add(other.itemsConfg_);
      // Appends the other instance's PayConfigItem entries after the existing ones.
      payConfigs_.Add(other.payConfigs_);
      if (other.MaxDiamond != 0L) {
        MaxDiamond = other.MaxDiamond;
      }
      if (other.AdsShowCd != 0) {
        AdsShowCd = other.AdsShowCd;
      }
    }

    /// <summary>
    /// Reads tags until the input runs out and sends each one to its field. Single values
    /// overwrite, while lists and maps accumulate, so calling this on an instance that already
    /// holds data merges rather than replaces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognized tags are skipped and dropped. These include fields 18 to 20 and a
          // single-value field that arrives with the wrong wire type. The class keeps no set of
          // unknown fields, so these are not written back out.
          default:
            input.SkipLastField();
            break;
          case 8: {
            MinerMaxLevel = input.ReadInt32();
            break;
          }
          // Both tags for field 2 are accepted: 18 is the packed form and 16 is a single unpacked
          // varint, so data written either way parses.
          case 18:
          case 16: {
            upgradeTeamCountList_.AddEntriesFrom(input, _repeated_upgradeTeamCountList_codec);
            break;
          }
          case 26:
          case 24: {
            mineTypeWeight_.AddEntriesFrom(input, _repeated_mineTypeWeight_codec);
            break;
          }
          // Reads a fixed 64-bit double.
          case 33: {
            GoldWeight = input.ReadDouble();
            break;
          }
          case 41: {
            DiamondWeight = input.ReadDouble();
            break;
          }
          case 50:
          case 48: {
            minerQualityWeight_.AddEntriesFrom(input, _repeated_minerQualityWeight_codec);
            break;
          }
          case 58:
          case 56: {
            boxQualityWeight_.AddEntriesFrom(input, _repeated_boxQualityWeight_codec);
            break;
          }
          case 66:
          case 64: {
            coreQualityWeight_.AddEntriesFrom(input, _repeated_coreQualityWeight_codec);
            break;
          }
          // Each map entry arrives as its own tag-74 record. Under protobuf map rules, a later
          // entry with a repeated key replaces the earlier value.
          case 74: {
            minerActiveLayerWithType_.AddEntriesFrom(input, _map_minerActiveLayerWithType_codec);
            break;
          }
          case 82: {
            minerValueByQuality_.AddEntriesFrom(input, _map_minerValueByQuality_codec);
            break;
          }
          case 90: {
            countScaleOfMineByQuality_.AddEntriesFrom(input, _map_countScaleOfMineByQuality_codec);
            break;
          }
          case 98: {
            countScaleOfItemByQuality_.AddEntriesFrom(input, _map_countScaleOfItemByQuality_codec);
            break;
          }
          case 104: {
            CorePieceNeededByTransform = input.ReadInt32();
            break;
          }
          case 112: {
            DiamondRewardShare = input.ReadInt32();
            break;
          }
          case 120: {
            DiamondRewardRate = input.ReadInt32();
            break;
          }
          // ReadTag returns the whole varint, so field 16 arrives as the single value 128 even
          // though it was written as the bytes 128, 1.
          case 128: {
            ItemLayerOffset = input.ReadInt32();
            break;
          }
          // The map codec parses each message value with CoreTypeProperties.Parser.
          case 138: {
            coreTypeProperties_.AddEntriesFrom(input, _map_coreTypeProperties_codec);
            break;
          }
          case 168: {
            CrazeBuffValue = input.ReadInt32();
            break;
          }
          case 176: {
            BattleDurationBase = input.ReadInt32();
            break;
          }
          case 184: {
            AttackBaseMe = input.ReadInt32();
            break;
          }
          case 192: {
            AttackAddWeapon = input.ReadInt32();
            break;
          }
          case 202: {
            minerConfig_.AddEntriesFrom(input, _map_minerConfig_codec);
            break;
          }
          case 208: {
            MinerStarMax = input.ReadInt32();
            break;
          }
          case 216: {
            ChestOrMinerCountMax = input.ReadInt32();
            break;
          }
          case 224: {
            MinerHiredCountMax = input.ReadInt32();
            break;
          }
          case 232: {
            StyleLayerOffset = input.ReadInt32();
            break;
          }
          case 240: {
            PieceDiamondCount = input.ReadInt32();
            break;
          }
          case 250: {
            skillConfig_.AddEntriesFrom(input, _map_skillConfig_codec);
            break;
          }
          case 258: {
            countScaleOfCoreByQuality_.AddEntriesFrom(input, _map_countScaleOfCoreByQuality_codec);
            break;
          }
          // Tag 264 is field 33; fields 33 and 34 are both varint ints.
          case 264: {
            OfflineRewardMaxMinute = input.ReadInt32();
            break;
          }
          case 272: {
            GiftActiveLayer = input.ReadInt32();
            break;
          }
          case 282: {
            itemsConfg_.AddEntriesFrom(input, _map_itemsConfg_codec);
            break;
          }
          // Each tag-290 record adds one PayConfigItem. Lists of messages are not packed, so there
          // is no alternate tag.
          case 290: {
            payConfigs_.AddEntriesFrom(input, _repeated_payConfigs_codec);
            break;
          }
          // Tag 296 is field 37, read as a 64-bit varint.
          case 296: {
            MaxDiamond = input.ReadInt64();
            break;
          }
          case 304: {
            AdsShowCd = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion
}
#endregion Designer generated code
