/*
 * Holds one player's saved state as a proto3 message and converts it to and from the protobuf wire
 * format. Scalar values sit in private backing fields behind plain properties, lists sit in
 * read-only RepeatedField instances, and two nested messages may be null. WriteTo and
 * CalculateSize walk the fields in the same ascending field-number order and must agree byte for
 * byte. The stream MergeFrom dispatches on each decoded tag to fill the same fields back in,
 * starting from the empty instances that Parser creates. The copy constructor, the object
 * MergeFrom, Equals and GetHashCode each handle the same 25 fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Protocol {

  /// <summary>
  /// 玩家数据
  /// </summary>
  public sealed partial class PlayerData : pb::IMessage<PlayerData> {
    /// <summary>
    /// Shared by all parsing of this type. The factory supplies a fresh, empty PlayerData, which
    /// the parser's ParseFrom methods then fill through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PlayerData> _parser = new pb::MessageParser<PlayerData>(() => new PlayerData());

    /// <summary>
    /// Explicit interface member, so code that holds only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds PlayerData by its position in the data file's descriptor. Index 10 must match where
      // this message sits in that file's message list, or reflection would describe a different
      // message's fields.
      get { return global::Protocol.DataReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerData() {
    }

    /// <summary>
    /// Makes a deep copy. Scalars are copied by value, and each list is cloned so that changing the
    /// copy's list leaves the source's list untouched. The readonly list fields can be reassigned
    /// here only because this is a constructor, and the clones replace the empty lists made by the
    /// field initializers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerData(PlayerData other) : this() {
      courseProgress_ = other.courseProgress_;
      layer_ = other.layer_;
      diamond_ = other.diamond_;
      buyDiamondMultiple_ = other.buyDiamondMultiple_;
      goldValue_ = other.goldValue_;
      goldPower_ = other.goldPower_;
      coreCount_ = other.coreCount_;
      corePieces_ = other.corePieces_;
      coreItems_ = other.coreItems_.Clone();
      chests_ = other.chests_.Clone();
      items_ = other.items_.Clone();
      miners_ = other.miners_.Clone();
      teams_ = other.teams_.Clone();
      activeTeam_ = other.activeTeam_;
      // A null source sub-message stays null in the copy instead of becoming an empty instance.
      // This matters because for these two fields null is what marks the field as absent.
      AutoSellConfig = other.autoSellConfig_ != null ? other.AutoSellConfig.Clone() : null;
      SkillManager = other.skillManager_ != null ? other.SkillManager.Clone() : null;
      isRateRewardGotten_ = other.isRateRewardGotten_;
      magicCaveNum_ = other.magicCaveNum_;
      pieceNum_ = other.pieceNum_;
      canAutoBattle_ = other.canAutoBattle_;
      buyBuffItem_ = other.buyBuffItem_;
      buffs_ = other.buffs_.Clone();
      weaponType_ = other.weaponType_;
      magicCaveEventType_ = other.magicCaveEventType_;
      magicCaveQuality_ = other.magicCaveQuality_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerData Clone() {
      return new PlayerData(this);
    }

    /// <summary>Field number for the "CourseProgress" field.</summary>
    public const int CourseProgressFieldNumber = 1;
    /// <summary>
    /// Proto3 scalar with no presence tracking: 0 is both the default and the unset value. A 0 is
    /// therefore never written, and after parsing it cannot be told apart from a missing field. The
    /// same holds for every int, long and bool field below.
    /// </summary>
    private int courseProgress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CourseProgress {
      get { return courseProgress_; }
      set {
        courseProgress_ = value;
      }
    }

    /// <summary>Field number for the "Layer" field.</summary>
    public const int LayerFieldNumber = 2;
    private int layer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Layer {
      get { return layer_; }
      set {
        layer_ = value;
      }
    }

    /// <summary>Field number for the "Diamond" field.</summary>
    public const int DiamondFieldNumber = 3;
    /// <summary>
    /// Diamond and GoldValue are the only 64-bit scalars here. Their checks compare against 0L, and
    /// they go through WriteInt64, ReadInt64 and ComputeInt64Size instead of the Int32 variants.
    /// </summary>
    private long diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "BuyDiamondMultiple" field.</summary>
    public const int BuyDiamondMultipleFieldNumber = 4;
    private int buyDiamondMultiple_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyDiamondMultiple {
      get { return buyDiamondMultiple_; }
      set {
        buyDiamondMultiple_ = value;
      }
    }

    /// <summary>Field number for the "GoldValue" field.</summary>
    public const int GoldValueFieldNumber = 5;
    private long goldValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GoldValue {
      get { return goldValue_; }
      set {
        goldValue_ = value;
      }
    }

    /// <summary>Field number for the "GoldPower" field.</summary>
    public const int GoldPowerFieldNumber = 6;
    private int goldPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldPower {
      get { return goldPower_; }
      set {
        goldPower_ = value;
      }
    }

    /// <summary>Field number for the "CoreCount" field.</summary>
    public const int CoreCountFieldNumber = 7;
    private int coreCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreCount {
      get { return coreCount_; }
      set {
        coreCount_ = value;
      }
    }

    /// <summary>Field number for the "CorePieces" field.</summary>
    public const int CorePiecesFieldNumber = 9;
    /// <summary>
    /// Field number 9, not 8: no member here uses number 8. An incoming field-8 entry therefore
    /// falls to the default branch of the stream MergeFrom and is skipped.
    /// </summary>
    private int corePieces_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CorePieces {
      get { return corePieces_; }
      set {
        corePieces_ = value;
      }
    }

    /// <summary>Field number for the "coreItems" field.</summary>
    public const int CoreItemsFieldNumber = 10;
    /// <summary>
    /// Ties the list to its wire key, (10 &lt;&lt; 3) | 2 = 82, where wire type 2 marks a
    /// length-delimited entry, and to CoreData's parser. The same codec drives writing, sizing and
    /// reading for this list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.CoreData> _repeated_coreItems_codec
        = pb::FieldCodec.ForMessage(82, global::Protocol.CoreData.Parser);
    /// <summary>
    /// Readonly, with a getter-only property: callers change the list in place with Add, Remove or
    /// Clear. Outside the copy constructor the list reference never changes after construction.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.CoreData> coreItems_ = new pbc::RepeatedField<global::Protocol.CoreData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.CoreData> CoreItems {
      get { return coreItems_; }
    }

    /// <summary>Field number for the "Chests" field.</summary>
    public const int ChestsFieldNumber = 11;
    /// <summary>
    /// Same pattern as the codec above: (11 &lt;&lt; 3) | 2 = 90. The keys of the following lists
    /// are 98, 106 and 114, for fields 12, 13 and 14.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ChestData> _repeated_chests_codec
        = pb::FieldCodec.ForMessage(90, global::Protocol.ChestData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ChestData> chests_ = new pbc::RepeatedField<global::Protocol.ChestData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ChestData> Chests {
      get { return chests_; }
    }

    /// <summary>Field number for the "Items" field.</summary>
    public const int ItemsFieldNumber = 12;
    private static readonly pb::FieldCodec<global::Protocol.ItemInfo> _repeated_items_codec
        = pb::FieldCodec.ForMessage(98, global::Protocol.ItemInfo.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ItemInfo> items_ = new pbc::RepeatedField<global::Protocol.ItemInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ItemInfo> Items {
      get { return items_; }
    }

    /// <summary>Field number for the "Miners" field.</summary>
    public const int MinersFieldNumber = 13;
    private static readonly pb::FieldCodec<global::Protocol.MinerData> _repeated_miners_codec
        = pb::FieldCodec.ForMessage(106, global::Protocol.MinerData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.MinerData> miners_ = new pbc::RepeatedField<global::Protocol.MinerData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.MinerData> Miners {
      get { return miners_; }
    }

    /// <summary>Field number for the "Teams" field.</summary>
    public const int TeamsFieldNumber = 14;
    private static readonly pb::FieldCodec<global::Protocol.TeamData> _repeated_teams_codec
        = pb::FieldCodec.ForMessage(114, global::Protocol.TeamData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.TeamData> teams_ = new pbc::RepeatedField<global::Protocol.TeamData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.TeamData> Teams {
      get { return teams_; }
    }

    /// <summary>Field number for the "ActiveTeam" field.</summary>
    public const int ActiveTeamFieldNumber = 15;
    private int activeTeam_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActiveTeam {
      get { return activeTeam_; }
      set {
        activeTeam_ = value;
      }
    }

    /// <summary>Field number for the "AutoSellConfig" field.</summary>
    public const int AutoSellConfigFieldNumber = 16;
    /// <summary>
    /// Nested message where null means absent. Unlike the scalars, an empty but non-null instance
    /// is still written, as a key followed by a zero length.
    /// </summary>
    private global::Protocol.AutoSellConfigData autoSellConfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.AutoSellConfigData AutoSellConfig {
      get { return autoSellConfig_; }
      // Accepts null, which clears the field. WriteTo, CalculateSize and GetHashCode then skip it.
      set {
        autoSellConfig_ = value;
      }
    }

    /// <summary>Field number for the "SkillManager" field.</summary>
    public const int SkillManagerFieldNumber = 17;
    private global::Protocol.SkillManagerData skillManager_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.SkillManagerData SkillManager {
      get { return skillManager_; }
      set {
        skillManager_ = value;
      }
    }

    /// <summary>Field number for the "IsRateRewardGotten" field.</summary>
    public const int IsRateRewardGottenFieldNumber = 18;
    private bool isRateRewardGotten_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRateRewardGotten {
      get { return isRateRewardGotten_; }
      set {
        isRateRewardGotten_ = value;
      }
    }

    /// <summary>Field number for the "MagicCaveNum" field.</summary>
    public const int MagicCaveNumFieldNumber = 19;
    private int magicCaveNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    /// <summary>Field number for the "PieceNum" field.</summary>
    public const int PieceNumFieldNumber = 20;
    private int pieceNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PieceNum {
      get { return pieceNum_; }
      set {
        pieceNum_ = value;
      }
    }

    /// <summary>Field number for the "CanAutoBattle" field.</summary>
    public const int CanAutoBattleFieldNumber = 21;
    private bool canAutoBattle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CanAutoBattle {
      get { return canAutoBattle_; }
      set {
        canAutoBattle_ = value;
      }
    }

    /// <summary>Field number for the "BuyBuffItem" field.</summary>
    public const int BuyBuffItemFieldNumber = 22;
    private int buyBuffItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyBuffItem {
      get { return buyBuffItem_; }
      set {
        buyBuffItem_ = value;
      }
    }

    /// <summary>Field number for the "Buffs" field.</summary>
    public const int BuffsFieldNumber = 23;
    /// <summary>
    /// Field 23 gives the key (23 &lt;&lt; 3) | 2 = 186. That value is above 127, so the key takes
    /// two bytes on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.BuffData> _repeated_buffs_codec
        = pb::FieldCodec.ForMessage(186, global::Protocol.BuffData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.BuffData> buffs_ = new pbc::RepeatedField<global::Protocol.BuffData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.BuffData> Buffs {
      get { return buffs_; }
    }

    /// <summary>Field number for the "WeaponType" field.</summary>
    public const int WeaponTypeFieldNumber = 24;
    private int weaponType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WeaponType {
      get { return weaponType_; }
      set {
        weaponType_ = value;
      }
    }

    /// <summary>Field number for the "MagicCaveEventType" field.</summary>
    public const int MagicCaveEventTypeFieldNumber = 25;
    private int magicCaveEventType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveEventType {
      get { return magicCaveEventType_; }
      set {
        magicCaveEventType_ = value;
      }
    }

    /// <summary>Field number for the "MagicCaveQuality" field.</summary>
    public const int MagicCaveQualityFieldNumber = 26;
    private int magicCaveQuality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveQuality {
      get { return magicCaveQuality_; }
      set {
        magicCaveQuality_ = value;
      }
    }

    /// <summary>
    /// The as cast yields null for any other type, and the typed overload then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerData);
    }

    /// <summary>
    /// Compares every field in declaration order and stops at the first difference. Lists compare
    /// element by element, in order. Nested messages compare through object.Equals, so two nulls
    /// are equal, but null and an empty instance are not.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CourseProgress != other.CourseProgress) return false;
      if (Layer != other.Layer) return false;
      if (Diamond != other.Diamond) return false;
      if (BuyDiamondMultiple != other.BuyDiamondMultiple) return false;
      if (GoldValue != other.GoldValue) return false;
      if (GoldPower != other.GoldPower) return false;
      if (CoreCount != other.CoreCount) return false;
      if (CorePieces != other.CorePieces) return false;
      if(!coreItems_.Equals(other.coreItems_)) return false;
      if(!chests_.Equals(other.chests_)) return false;
      if(!items_.Equals(other.items_)) return false;
      if(!miners_.Equals(other.miners_)) return false;
      if(!teams_.Equals(other.teams_)) return false;
      if (ActiveTeam != other.ActiveTeam) return false;
      if (!object.Equals(AutoSellConfig, other.AutoSellConfig)) return false;
      if (!object.Equals(SkillManager, other.SkillManager)) return false;
      if (IsRateRewardGotten != other.IsRateRewardGotten) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      if (PieceNum != other.PieceNum) return false;
      if (CanAutoBattle != other.CanAutoBattle) return false;
      if (BuyBuffItem != other.BuyBuffItem) return false;
      if(!buffs_.Equals(other.buffs_)) return false;
      if (WeaponType != other.WeaponType) return false;
      if (MagicCaveEventType != other.MagicCaveEventType) return false;
      if (MagicCaveQuality != other.MagicCaveQuality) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default scalar, each present nested message
      // and every list. Int32 hashes to its own value, so CourseProgress 5 with Layer 5 gives 1 ^
      // 5 ^ 5 = 1, the same as when both are 0. Equal hashes do not imply equality; Equals
      // decides.
      int hash = 1;
      if (CourseProgress != 0) hash ^= CourseProgress.GetHashCode();
      if (Layer != 0) hash ^= Layer.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      if (BuyDiamondMultiple != 0) hash ^= BuyDiamondMultiple.GetHashCode();
      if (GoldValue != 0L) hash ^= GoldValue.GetHashCode();
      if (GoldPower != 0) hash ^= GoldPower.GetHashCode();
      if (CoreCount != 0) hash ^= CoreCount.GetHashCode();
      if (CorePieces != 0) hash ^= CorePieces.GetHashCode();
      hash ^= coreItems_.GetHashCode();
      hash ^= chests_.GetHashCode();
      hash ^= items_.GetHashCode();
      hash ^= miners_.GetHashCode();
      hash ^= teams_.GetHashCode();
      if (ActiveTeam != 0) hash ^= ActiveTeam.GetHashCode();
      if (autoSellConfig_ != null) hash ^= AutoSellConfig.GetHashCode();
      if (skillManager_ != null) hash ^= SkillManager.GetHashCode();
      if (IsRateRewardGotten != false) hash ^= IsRateRewardGotten.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      if (PieceNum != 0) hash ^= PieceNum.GetHashCode();
      if (CanAutoBattle != false) hash ^= CanAutoBattle.GetHashCode();
      if (BuyBuffItem != 0) hash ^= BuyBuffItem.GetHashCode();
      hash ^= buffs_.GetHashCode();
      if (WeaponType != 0) hash ^= WeaponType.GetHashCode();
      if (MagicCaveEventType != 0) hash ^= MagicCaveEventType.GetHashCode();
      if (MagicCaveQuality != 0) hash ^= MagicCaveQuality.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON for diagnostics, using the formatter's debugging output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each key is (field number << 3) | wire type. For example, 8 = (1 << 3) | 0 for a varint in
      // field 1, and 72 = (9 << 3) | 0 for CorePieces. Defaults are skipped, so a message with
      // every field at its default writes no bytes.
      if (CourseProgress != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CourseProgress);
      }
      if (Layer != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Layer);
      }
      if (Diamond != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Diamond);
      }
      if (BuyDiamondMultiple != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(BuyDiamondMultiple);
      }
      if (GoldValue != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(GoldValue);
      }
      if (GoldPower != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(GoldPower);
      }
      if (CoreCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CoreCount);
      }
      if (CorePieces != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(CorePieces);
      }
      // Each list writes one keyed, length-prefixed entry per element through its codec. An empty
      // list writes nothing. The lists sit between fields 9 and 15, which keeps the output in
      // ascending field-number order.
      coreItems_.WriteTo(output, _repeated_coreItems_codec);
      chests_.WriteTo(output, _repeated_chests_codec);
      items_.WriteTo(output, _repeated_items_codec);
      miners_.WriteTo(output, _repeated_miners_codec);
      teams_.WriteTo(output, _repeated_teams_codec);
      if (ActiveTeam != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(ActiveTeam);
      }
      if (autoSellConfig_ != null) {
        // Keys for field numbers 16 and above no longer fit in one varint byte. (16 << 3) | 2 =
        // 130 is written as 130, 1: the low seven bits with the continuation bit set, followed by
        // the remaining bits.
        output.WriteRawTag(130, 1);
        output.WriteMessage(AutoSellConfig);
      }
      if (skillManager_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(SkillManager);
      }
      if (IsRateRewardGotten != false) {
        // (18 << 3) | 0 = 144 is split the same way into 144, 1. Booleans are written only when
        // true.
        output.WriteRawTag(144, 1);
        output.WriteBool(IsRateRewardGotten);
      }
      if (MagicCaveNum != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(MagicCaveNum);
      }
      if (PieceNum != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(PieceNum);
      }
      if (CanAutoBattle != false) {
        output.WriteRawTag(168, 1);
        output.WriteBool(CanAutoBattle);
      }
      if (BuyBuffItem != 0) {
        output.WriteRawTag(176, 1);
        output.WriteInt32(BuyBuffItem);
      }
      // Buffs is written between fields 22 and 24, so the ascending field-number order holds here
      // too.
      buffs_.WriteTo(output, _repeated_buffs_codec);
      if (WeaponType != 0) {
        output.WriteRawTag(192, 1);
        output.WriteInt32(WeaponType);
      }
      if (MagicCaveEventType != 0) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(MagicCaveEventType);
      }
      if (MagicCaveQuality != 0) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(MagicCaveQuality);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must return exactly the number of bytes WriteTo produces, because that count is used for
      // buffer sizes and for length prefixes when this message is nested. A field added or changed
      // in WriteTo needs the same condition here.
      int size = 0;
      if (CourseProgress != 0) {
        // 1 is the one-byte key used for fields 1 to 15. For example, CourseProgress = 300 needs a
        // two-byte varint, so this adds 3. A negative int32 varint takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CourseProgress);
      }
      if (Layer != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Layer);
      }
      if (Diamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      if (BuyDiamondMultiple != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyDiamondMultiple);
      }
      if (GoldValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldValue);
      }
      if (GoldPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldPower);
      }
      if (CoreCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreCount);
      }
      if (CorePieces != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CorePieces);
      }
      size += coreItems_.CalculateSize(_repeated_coreItems_codec);
      size += chests_.CalculateSize(_repeated_chests_codec);
      size += items_.CalculateSize(_repeated_items_codec);
      size += miners_.CalculateSize(_repeated_miners_codec);
      size += teams_.CalculateSize(_repeated_teams_codec);
      if (ActiveTeam != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActiveTeam);
      }
      if (autoSellConfig_ != null) {
        // 2 covers the two-byte key. ComputeMessageSize adds the nested message's length prefix
        // and its body.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AutoSellConfig);
      }
      if (skillManager_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SkillManager);
      }
      if (IsRateRewardGotten != false) {
        // Two key bytes plus one byte for the boolean value.
        size += 2 + 1;
      }
      if (MagicCaveNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      if (PieceNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PieceNum);
      }
      if (CanAutoBattle != false) {
        size += 2 + 1;
      }
      if (BuyBuffItem != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BuyBuffItem);
      }
      size += buffs_.CalculateSize(_repeated_buffs_codec);
      if (WeaponType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(WeaponType);
      }
      if (MagicCaveEventType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveEventType);
      }
      if (MagicCaveQuality != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveQuality);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerData other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // A scalar is copied only when the source holds a non-default value, so a merge can never
      // reset a field to 0 or false. For example, with this Layer = 3 and other.Layer = 0, Layer
      // stays 3.
      if (other.CourseProgress != 0) {
        CourseProgress = other.CourseProgress;
      }
      if (other.Layer != 0) {
        Layer = other.Layer;
      }
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      if (other.BuyDiamondMultiple != 0) {
        BuyDiamondMultiple = other.BuyDiamondMultiple;
      }
      if (other.GoldValue != 0L) {
        GoldValue = other.GoldValue;
      }
      if (other.GoldPower != 0) {
        GoldPower = other.GoldPower;
      }
      if (other.CoreCount != 0) {
        CoreCount = other.CoreCount;
      }
      if (other.CorePieces != 0) {
        CorePieces = other.CorePieces;
      }
      // Lists are appended, not replaced: merging a source with two Chests into a target with one
      // leaves three.
      coreItems_.Add(other.coreItems_);
      chests_.Add(other.chests_);
      items_.Add(other.items_);
      miners_.Add(other.miners_);
      teams_.Add(other.teams_);
      if (other.ActiveTeam != 0) {
        ActiveTeam = other.ActiveTeam;
      }
      // A nested message is merged field by field into the existing instance, which is created
      // first if absent. Fields already set in the target survive unless the source overrides
      // them.
      if (other.autoSellConfig_ != null) {
        if (autoSellConfig_ == null) {
          AutoSellConfig = new global::Protocol.AutoSellConfigData();
        }
        AutoSellConfig.MergeFrom(other.AutoSellConfig);
      }
      if (other.skillManager_ != null) {
        if (skillManager_ == null) {
          SkillManager = new global::Protocol.SkillManagerData();
        }
        SkillManager.MergeFrom(other.SkillManager);
      }
      if (other.IsRateRewardGotten != false) {
        IsRateRewardGotten = other.IsRateRewardGotten;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
      if (other.PieceNum != 0) {
        PieceNum = other.PieceNum;
      }
      if (other.CanAutoBattle != false) {
        CanAutoBattle = other.CanAutoBattle;
      }
      if (other.BuyBuffItem != 0) {
        BuyBuffItem = other.BuyBuffItem;
      }
      buffs_.Add(other.buffs_);
      if (other.WeaponType != 0) {
        WeaponType = other.WeaponType;
      }
      if (other.MagicCaveEventType != 0) {
        MagicCaveEventType = other.MagicCaveEventType;
      }
      if (other.MagicCaveQuality != 0) {
        MagicCaveQuality = other.MagicCaveQuality;
      }
    }

    /// <summary>
    /// Reads keyed fields until the input ends. A scalar that appears more than once keeps its last
    /// value, lists gain one element per occurrence, and nested messages merge across occurrences.
    /// Calling this on a non-empty instance therefore merges rather than replaces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input or the current length limit is exhausted, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags no case matches are skipped with their payload and not kept anywhere. This covers
          // unknown field numbers and known numbers arriving with an unexpected wire type, so a
          // later WriteTo will not reproduce them.
          default:
            input.SkipLastField();
            break;
          case 8: {
            CourseProgress = input.ReadInt32();
            break;
          }
          case 16: {
            Layer = input.ReadInt32();
            break;
          }
          case 24: {
            Diamond = input.ReadInt64();
            break;
          }
          case 32: {
            BuyDiamondMultiple = input.ReadInt32();
            break;
          }
          case 40: {
            GoldValue = input.ReadInt64();
            break;
          }
          case 48: {
            GoldPower = input.ReadInt32();
            break;
          }
          case 56: {
            CoreCount = input.ReadInt32();
            break;
          }
          case 72: {
            CorePieces = input.ReadInt32();
            break;
          }
          // AddEntriesFrom reads one length-delimited CoreData and appends it. Each occurrence of
          // key 82 adds one element.
          case 82: {
            coreItems_.AddEntriesFrom(input, _repeated_coreItems_codec);
            break;
          }
          case 90: {
            chests_.AddEntriesFrom(input, _repeated_chests_codec);
            break;
          }
          case 98: {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
          case 106: {
            miners_.AddEntriesFrom(input, _repeated_miners_codec);
            break;
          }
          case 114: {
            teams_.AddEntriesFrom(input, _repeated_teams_codec);
            break;
          }
          case 120: {
            ActiveTeam = input.ReadInt32();
            break;
          }
          // The switch compares the decoded key value, so 130 here is the whole varint (16 << 3) |
          // 2, not its first byte. A nested message is created on first sight so that ReadMessage
          // has an instance to fill.
          case 130: {
            if (autoSellConfig_ == null) {
              AutoSellConfig = new global::Protocol.AutoSellConfigData();
            }
            input.ReadMessage(AutoSellConfig);
            break;
          }
          case 138: {
            if (skillManager_ == null) {
              SkillManager = new global::Protocol.SkillManagerData();
            }
            input.ReadMessage(SkillManager);
            break;
          }
          case 144: {
            IsRateRewardGotten = input.ReadBool();
            break;
          }
          case 152: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
          case 160: {
            PieceNum = input.ReadInt32();
            break;
          }
          case 168: {
            CanAutoBattle = input.ReadBool();
            break;
          }
          case 176: {
            BuyBuffItem = input.ReadInt32();
            break;
          }
          // Buffs entries arrive under key 186 and are appended just like the lists of fields 10
          // to 14.
          case 186: {
            buffs_.AddEntriesFrom(input, _repeated_buffs_codec);
            break;
          }
          case 192: {
            WeaponType = input.ReadInt32();
            break;
          }
          case 200: {
            MagicCaveEventType = input.ReadInt32();
            break;
          }
          // Last known field. The loop still runs until ReadTag reports the end, so fields may
          // arrive in any order and each still lands in its own member.
          case 208: {
            MagicCaveQuality = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion
#endregion Designer generated code
