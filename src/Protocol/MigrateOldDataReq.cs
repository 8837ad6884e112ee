/*
 * Defines the migration request, which carries a player's old progress, and the reply that wraps a
 * BaseResponse, both as protobuf messages. A caller fills the lists and scalar properties, and the
 * library then calls CalculateSize and WriteTo to encode them. On receipt, Parser builds an empty
 * instance and MergeFrom(CodedInputStream) fills it one tag at a time. Scalars equal to their
 * default (zero, false or the empty string) are never written, so on the wire an unset field and a
 * zero field look the same. Equals, GetHashCode, Clone and MergeFrom(other) all follow this
 * default-skipping rule, which keeps them consistent with each other.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>迁移老数据</summary>
  public sealed class MigrateOldDataReq : pb::IMessage<MigrateOldDataReq> {
    /// <summary>
    /// A single parser shared by all callers; its factory makes a fresh empty request, so every
    /// parse starts from defaults before MergeFrom fills it.
    /// </summary>
    private static readonly pb::MessageParser<MigrateOldDataReq> _parser = new pb::MessageParser<MigrateOldDataReq>(() => new MigrateOldDataReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MigrateOldDataReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MigrateOldDataReq(MigrateOldDataReq other) : this() {
      // The lists are cloned so the copy owns separate collections; appending to other.Chests
      // afterwards leaves this copy unchanged. The scalar and string fields below are plain value
      // copies, and strings cannot change in place.
      chests_ = other.chests_.Clone();
      coreDatas_ = other.coreDatas_.Clone();
      items_ = other.items_.Clone();
      miners_ = other.miners_.Clone();
      layer_ = other.layer_;
      courseProgress_ = other.courseProgress_;
      diamond_ = other.diamond_;
      buyDiamondMultiple_ = other.buyDiamondMultiple_;
      goldValue_ = other.goldValue_;
      goldPower_ = other.goldPower_;
      coreCount_ = other.coreCount_;
      canAutoBattle_ = other.canAutoBattle_;
      mobile_ = other.mobile_;
      magicCaveNum_ = other.magicCaveNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MigrateOldDataReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in GsReflection.Descriptor.MessageTypes, so this index must keep
      // pointing at this message's entry; the response below uses the next index, 7.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MigrateOldDataReq Clone() {
      return new MigrateOldDataReq(this);
    }

    /// <summary>宝箱</summary>
    public const int ChestsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so each chest is written as its own
    /// length-prefixed record. The other list codecs follow the same rule, giving 18, 26 and 34 for
    /// fields 2 to 4.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ChestData> _repeated_chests_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ChestData.Parser);
    /// <summary>
    /// Readonly and created with the object, so Chests is never null. Callers change its contents
    /// through the getter and cannot replace the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ChestData> chests_ = new pbc::RepeatedField<global::Protocol.ChestData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ChestData> Chests {
      get { return chests_; }
    }

    /// <summary>核心数据</summary>
    public const int CoreDatasFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Protocol.CoreData> _repeated_coreDatas_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.CoreData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.CoreData> coreDatas_ = new pbc::RepeatedField<global::Protocol.CoreData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.CoreData> CoreDatas {
      get { return coreDatas_; }
    }

    /// <summary>道具</summary>
    public const int ItemsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Protocol.ItemInfo> _repeated_items_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ItemInfo.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ItemInfo> items_ = new pbc::RepeatedField<global::Protocol.ItemInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ItemInfo> Items {
      get { return items_; }
    }

    /// <summary>矿工</summary>
    public const int MinersFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Protocol.MinerData> _repeated_miners_codec
        = pb::FieldCodec.ForMessage(34, global::Protocol.MinerData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.MinerData> miners_ = new pbc::RepeatedField<global::Protocol.MinerData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.MinerData> Miners {
      get { return miners_; }
    }

    /// <summary>层数</summary>
    public const int LayerFieldNumber = 5;
    /// <summary>
    /// A layer of 0 is the default and is never sent, so the receiver cannot tell a layer of 0 from
    /// a layer that was never set.
    /// </summary>
    private int layer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Layer {
      get { return layer_; }
      set {
        layer_ = value;
      }
    }

    /// <summary>当前关卡进度</summary>
    public const int CourseProgressFieldNumber = 6;
    private int courseProgress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CourseProgress {
      get { return courseProgress_; }
      set {
        courseProgress_ = value;
      }
    }

    /// <summary>钻石</summary>
    public const int DiamondFieldNumber = 7;
    /// <summary>
    /// Diamond and GoldValue are 64-bit, unlike the other counts, so they are written with
    /// WriteInt64 and sized with ComputeInt64Size.
    /// </summary>
    private long diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>钻石购买倍数</summary>
    public const int BuyDiamondMultipleFieldNumber = 8;
    private int buyDiamondMultiple_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyDiamondMultiple {
      get { return buyDiamondMultiple_; }
      set {
        buyDiamondMultiple_ = value;
      }
    }

    /// <summary>金块</summary>
    public const int GoldValueFieldNumber = 9;
    private long goldValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GoldValue {
      get { return goldValue_; }
      set {
        goldValue_ = value;
      }
    }

    /// <summary>金币的权重</summary>
    public const int GoldPowerFieldNumber = 10;
    private int goldPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldPower {
      get { return goldPower_; }
      set {
        goldPower_ = value;
      }
    }

    /// <summary>魂气数量</summary>
    public const int CoreCountFieldNumber = 11;
    private int coreCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreCount {
      get { return coreCount_; }
      set {
        coreCount_ = value;
      }
    }

    /// <summary>是否可自动战斗</summary>
    public const int CanAutoBattleFieldNumber = 12;
    private bool canAutoBattle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CanAutoBattle {
      get { return canAutoBattle_; }
      set {
        canAutoBattle_ = value;
      }
    }

    /// <summary>手机</summary>
    public const int MobileFieldNumber = 13;
    /// <summary>
    /// Starts as the empty string, and the setter throws ArgumentNullException for null, so Mobile
    /// is never null and its Length can be read without a check.
    /// </summary>
    private string mobile_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Mobile {
      get { return mobile_; }
      set {
        mobile_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>魔巢次数</summary>
    public const int MagicCaveNumFieldNumber = 14;
    private int magicCaveNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, and the typed overload answers
      // null with false.
      return Equals(other as MigrateOldDataReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MigrateOldDataReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements one by one in order, so the same chests listed in
      // a different order make two requests unequal.
      if(!chests_.Equals(other.chests_)) return false;
      if(!coreDatas_.Equals(other.coreDatas_)) return false;
      if(!items_.Equals(other.items_)) return false;
      if(!miners_.Equals(other.miners_)) return false;
      if (Layer != other.Layer) return false;
      if (CourseProgress != other.CourseProgress) return false;
      if (Diamond != other.Diamond) return false;
      if (BuyDiamondMultiple != other.BuyDiamondMultiple) return false;
      if (GoldValue != other.GoldValue) return false;
      if (GoldPower != other.GoldPower) return false;
      if (CoreCount != other.CoreCount) return false;
      if (CanAutoBattle != other.CanAutoBattle) return false;
      if (Mobile != other.Mobile) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each part, skipping defaults exactly as WriteTo does. Two requests
      // that Equals calls equal therefore always get the same hash.
      int hash = 1;
      hash ^= chests_.GetHashCode();
      hash ^= coreDatas_.GetHashCode();
      hash ^= items_.GetHashCode();
      hash ^= miners_.GetHashCode();
      if (Layer != 0) hash ^= Layer.GetHashCode();
      if (CourseProgress != 0) hash ^= CourseProgress.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      if (BuyDiamondMultiple != 0) hash ^= BuyDiamondMultiple.GetHashCode();
      if (GoldValue != 0L) hash ^= GoldValue.GetHashCode();
      if (GoldPower != 0) hash ^= GoldPower.GetHashCode();
      if (CoreCount != 0) hash ^= CoreCount.GetHashCode();
      if (CanAutoBattle != false) hash ^= CanAutoBattle.GetHashCode();
      if (Mobile.Length != 0) hash ^= Mobile.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The lists are written first, in field order 1 to 4, and an empty list writes nothing. Each
      // entry gets its own tag, so three chests produce three tag-10 records.
      chests_.WriteTo(output, _repeated_chests_codec);
      coreDatas_.WriteTo(output, _repeated_coreDatas_codec);
      items_.WriteTo(output, _repeated_items_codec);
      miners_.WriteTo(output, _repeated_miners_codec);
      if (Layer != 0) {
        // 40 is field 5 with wire type 0 (5 << 3), a varint. Every scalar tag below is its field
        // number times 8, e.g. 96 for the bool in field 12. Mobile is the exception: it adds 2 for
        // a length-prefixed string, giving 13 * 8 + 2 = 106.
        output.WriteRawTag(40);
        output.WriteInt32(Layer);
      }
      if (CourseProgress != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CourseProgress);
      }
      if (Diamond != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Diamond);
      }
      if (BuyDiamondMultiple != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(BuyDiamondMultiple);
      }
      if (GoldValue != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(GoldValue);
      }
      if (GoldPower != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(GoldPower);
      }
      if (CoreCount != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(CoreCount);
      }
      if (CanAutoBattle != false) {
        output.WriteRawTag(96);
        output.WriteBool(CanAutoBattle);
      }
      if (Mobile.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Mobile);
      }
      if (MagicCaveNum != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(MagicCaveNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits. Each scalar adds 1 byte for its tag, because
      // every field number is below 16, plus the length of the varint; for example, Layer = 300
      // costs 1 + 2 = 3 bytes.
      int size = 0;
      size += chests_.CalculateSize(_repeated_chests_codec);
      size += coreDatas_.CalculateSize(_repeated_coreDatas_codec);
      size += items_.CalculateSize(_repeated_items_codec);
      size += miners_.CalculateSize(_repeated_miners_codec);
      if (Layer != 0) {
        // A negative int32 is sign-extended to 64 bits, so Layer = -1 costs 1 + 10 = 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Layer);
      }
      if (CourseProgress != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CourseProgress);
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
      if (CanAutoBattle != false) {
        // A bool always takes one tag byte and one value byte, so no helper is needed.
        size += 1 + 1;
      }
      if (Mobile.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so an 11-character
        // ASCII string costs 1 + (1 + 11) = 13 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Mobile);
      }
      if (MagicCaveNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MigrateOldDataReq other) {
      // Merging from null leaves this request unchanged.
      if (other == null) {
        return;
      }
      // Lists are appended, not replaced: merging a request that has 2 chests into one that has 3
      // leaves 5.
      chests_.Add(other.chests_);
      coreDatas_.Add(other.coreDatas_);
      items_.Add(other.items_);
      miners_.Add(other.miners_);
      // A scalar is copied only when it is non-default in other, so a merge can never reset a
      // value to 0, false or the empty string.
      if (other.Layer != 0) {
        Layer = other.Layer;
      }
      if (other.CourseProgress != 0) {
        CourseProgress = other.CourseProgress;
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
      if (other.CanAutoBattle != false) {
        CanAutoBattle = other.CanAutoBattle;
      }
      if (other.Mobile.Length != 0) {
        Mobile = other.Mobile;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a scalar tag appears twice,
      // the last value read wins, while list entries keep accumulating.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they are lost if the message is encoded
            // again. This includes a known field sent with a different wire type, e.g. field 1 as
            // a varint arrives as tag 8.
            input.SkipLastField();
            break;
          case 10: {
            // Adds to whatever the list already holds, so parsing into a request that is not empty
            // extends its lists instead of replacing them.
            chests_.AddEntriesFrom(input, _repeated_chests_codec);
            break;
          }
          case 18: {
            coreDatas_.AddEntriesFrom(input, _repeated_coreDatas_codec);
            break;
          }
          case 26: {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
          case 34: {
            miners_.AddEntriesFrom(input, _repeated_miners_codec);
            break;
          }
          case 40: {
            Layer = input.ReadInt32();
            break;
          }
          case 48: {
            CourseProgress = input.ReadInt32();
            break;
          }
          case 56: {
            Diamond = input.ReadInt64();
            break;
          }
          case 64: {
            BuyDiamondMultiple = input.ReadInt32();
            break;
          }
          case 72: {
            GoldValue = input.ReadInt64();
            break;
          }
          case 80: {
            GoldPower = input.ReadInt32();
            break;
          }
          case 88: {
            CoreCount = input.ReadInt32();
            break;
          }
          case 96: {
            CanAutoBattle = input.ReadBool();
            break;
          }
          case 106: {
            Mobile = input.ReadString();
            break;
          }
          case 112: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The reply to the migration request; its only content is the optional Br result.
  /// </summary>
  public sealed class MigrateOldDataResp : pb::IMessage<MigrateOldDataResp> {
    private static readonly pb::MessageParser<MigrateOldDataResp> _parser = new pb::MessageParser<MigrateOldDataResp>(() => new MigrateOldDataResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MigrateOldDataResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MigrateOldDataResp(MigrateOldDataResp other) : this() {
      // Br is deep-cloned when present and left null when absent, so the copy never shares a
      // BaseResponse instance with the original.
      Br = other.br_ != null ? other.Br.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MigrateOldDataResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MigrateOldDataResp Clone() {
      return new MigrateOldDataResp(this);
    }

    /// <summary>基础返回</summary>
    public const int BrFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. WriteTo, CalculateSize and GetHashCode all skip it then, and
    /// assigning null through the setter clears it.
    /// </summary>
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MigrateOldDataResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MigrateOldDataResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal, and otherwise calls
      // BaseResponse's own Equals.
      if (!object.Equals(Br, other.Br)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 is field 1 with wire type 2, so the response is written as a length-prefixed
        // nested message.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MigrateOldDataResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // An empty BaseResponse is created first so that other's fields are merged into this
        // message's own instance and other's instance is never shared.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A second field-1 record merges into the existing br_ instead of replacing it, so its
            // fields combine with those read earlier.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
