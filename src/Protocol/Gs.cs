/*
 * Defines the protobuf messages for a skill-use reply: UseSkillResp carries a BaseResponse, a
 * timestamp and at most one of three skill payloads kept in a single oneof slot, and SkillDigResp,
 * SkillCrazeResp and SkillFastTimeResp are those payloads. Each class writes itself with WriteTo,
 * reports its encoded length with CalculateSize, which must match WriteTo byte for byte, and fills
 * itself with MergeFrom(CodedInputStream), which reads tags until the input ends. Scalar fields
 * equal to zero and null message fields are left off the wire, so a decoded message cannot tell an
 * unset value from zero. Each class reads its descriptor from a fixed index in GsReflection's
 * message list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages
  /// <summary>使用技能</summary>
  public sealed class UseSkillResp : pb::IMessage<UseSkillResp> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory makes an empty message that the
    /// parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<UseSkillResp> _parser = new pb::MessageParser<UseSkillResp>(() => new UseSkillResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UseSkillResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 43 must follow the order of messages in GsReflection's descriptor; any other value
      // would hand back another message's metadata.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[43]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseSkillResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseSkillResp(UseSkillResp other) : this() {
      // Br is cloned rather than shared, and stays null when the source has none.
      Br = other.br_ != null ? other.Br.Clone() : null;
      timestamp_ = other.timestamp_;
      // Only the active oneof case is copied, and its payload is cloned; assigning through the
      // property also sets dataCase_ for the copy.
      switch (other.DataCase) {
        case DataOneofCase.DigResp:
          DigResp = other.DigResp.Clone();
          break;
        case DataOneofCase.CrazeResp:
          CrazeResp = other.CrazeResp.Clone();
          break;
        case DataOneofCase.FastTimeResp:
          FastTimeResp = other.FastTimeResp.Clone();
          break;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseSkillResp Clone() {
      return new UseSkillResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    /// <summary>
    /// A null br_ means the field is absent, and WriteTo then omits it.
    /// </summary>
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 2;
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "dig_resp" field.</summary>
    public const int DigRespFieldNumber = 3;
    /// <summary>
    /// 技能返回数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.SkillDigResp DigResp {
      // The getter checks dataCase_ before casting, so it returns null whenever another case owns
      // the shared data_ slot.
      get { return dataCase_ == DataOneofCase.DigResp ? (global::Protocol.SkillDigResp) data_ : null; }
      set {
        // Assigning null to any of the three payload properties sets the case to None, which
        // clears the oneof even if a different payload was active.
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.DigResp;
      }
    }

    /// <summary>Field number for the "craze_resp" field.</summary>
    public const int CrazeRespFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.SkillCrazeResp CrazeResp {
      get { return dataCase_ == DataOneofCase.CrazeResp ? (global::Protocol.SkillCrazeResp) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CrazeResp;
      }
    }

    /// <summary>Field number for the "fast_time_resp" field.</summary>
    public const int FastTimeRespFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.SkillFastTimeResp FastTimeResp {
      get { return dataCase_ == DataOneofCase.FastTimeResp ? (global::Protocol.SkillFastTimeResp) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.FastTimeResp;
      }
    }

    /// <summary>
    /// Single storage slot for all three payloads; only dataCase_ says which type it holds.
    /// </summary>
    private object data_;
    /// <summary>Enum of possible cases for the "data" oneof.</summary>
    public enum DataOneofCase {
      None = 0,
      /// <summary>
      /// Each case value equals the field number of its payload, 3, 4 and 5.
      /// </summary>
      DigResp = 3,
      CrazeResp = 4,
      FastTimeResp = 5,
    }
    private DataOneofCase dataCase_ = DataOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataOneofCase DataCase {
      get { return dataCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearData() {
      // Both the case and the slot are reset, so no stale payload stays reachable.
      dataCase_ = DataOneofCase.None;
      data_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UseSkillResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UseSkillResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null on either side, so two messages without Br compare equal here.
      if (!object.Equals(Br, other.Br)) return false;
      if (Timestamp != other.Timestamp) return false;
      // An inactive case reads as null on both sides, so only the active payload decides these
      // three comparisons.
      if (!object.Equals(DigResp, other.DigResp)) return false;
      if (!object.Equals(CrazeResp, other.CrazeResp)) return false;
      if (!object.Equals(FastTimeResp, other.FastTimeResp)) return false;
      if (DataCase != other.DataCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the hashes of non-default fields, starting at 1; skipping zero and null fields
      // keeps the hash consistent with Equals.
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (dataCase_ == DataOneofCase.DigResp) hash ^= DigResp.GetHashCode();
      if (dataCase_ == DataOneofCase.CrazeResp) hash ^= CrazeResp.GetHashCode();
      if (dataCase_ == DataOneofCase.FastTimeResp) hash ^= FastTimeResp.GetHashCode();
      // The case number is mixed in, so a message with no payload and one whose payload hashes to
      // zero still differ by the case value.
      hash ^= (int) dataCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 is field 1 shifted left by three with wire type 2, a length-delimited record;
        // WriteMessage writes the length prefix, then the body.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (Timestamp != 0L) {
        // Tag 16 is field 2 with wire type 0, a varint.
        output.WriteRawTag(16);
        output.WriteInt64(Timestamp);
      }
      if (dataCase_ == DataOneofCase.DigResp) {
        // Tags 26, 34 and 42 are fields 3, 4 and 5 with wire type 2; at most one of these three
        // blocks runs because each checks the single dataCase_.
        output.WriteRawTag(26);
        output.WriteMessage(DigResp);
      }
      if (dataCase_ == DataOneofCase.CrazeResp) {
        output.WriteRawTag(34);
        output.WriteMessage(CrazeResp);
      }
      if (dataCase_ == DataOneofCase.FastTimeResp) {
        output.WriteRawTag(42);
        output.WriteMessage(FastTimeResp);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // The 1 counts the tag byte, enough for field numbers below 16; ComputeMessageSize
        // includes the length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (Timestamp != 0L) {
        // An int64 is a varint, so a negative timestamp takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (dataCase_ == DataOneofCase.DigResp) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DigResp);
      }
      if (dataCase_ == DataOneofCase.CrazeResp) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CrazeResp);
      }
      if (dataCase_ == DataOneofCase.FastTimeResp) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FastTimeResp);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UseSkillResp other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // Br is merged field by field into an existing or newly created BaseResponse rather than
      // replaced.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // A zero timestamp in other is taken as unset and does not overwrite the current value.
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      // The other message's payload object is assigned directly, so afterwards both messages refer
      // to the same sub-message, and an active payload of the same case here is replaced rather
      // than merged.
      switch (other.DataCase) {
        case DataOneofCase.DigResp:
          DigResp = other.DigResp;
          break;
        case DataOneofCase.CrazeResp:
          CrazeResp = other.CrazeResp;
          break;
        case DataOneofCase.FastTimeResp:
          FastTimeResp = other.FastTimeResp;
          break;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they are lost if this message is written
            // out again.
            input.SkipLastField();
            break;
          case 10: {
            // A repeated occurrence of field 1 merges into the Br already read instead of
            // replacing it.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            // If the timestamp appears more than once, the last value read wins.
            Timestamp = input.ReadInt64();
            break;
          }
          case 26: {
            // A fresh payload is seeded with the current one when the same case is active, so
            // repeated occurrences merge; if another case was active, the setter replaces it.
            // Example: tags 26 then 34 leave CrazeResp set and DigResp gone.
            global::Protocol.SkillDigResp subBuilder = new global::Protocol.SkillDigResp();
            if (dataCase_ == DataOneofCase.DigResp) {
              subBuilder.MergeFrom(DigResp);
            }
            input.ReadMessage(subBuilder);
            DigResp = subBuilder;
            break;
          }
          case 34: {
            global::Protocol.SkillCrazeResp subBuilder = new global::Protocol.SkillCrazeResp();
            if (dataCase_ == DataOneofCase.CrazeResp) {
              subBuilder.MergeFrom(CrazeResp);
            }
            input.ReadMessage(subBuilder);
            CrazeResp = subBuilder;
            break;
          }
          case 42: {
            global::Protocol.SkillFastTimeResp subBuilder = new global::Protocol.SkillFastTimeResp();
            if (dataCase_ == DataOneofCase.FastTimeResp) {
              subBuilder.MergeFrom(FastTimeResp);
            }
            input.ReadMessage(subBuilder);
            FastTimeResp = subBuilder;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Dig skill payload with two scalars at field numbers 2 and 3; no field 1 is defined, so a tag
  /// for field 1 would be skipped as unknown.
  /// </summary>
  public sealed class SkillDigResp : pb::IMessage<SkillDigResp> {
    private static readonly pb::MessageParser<SkillDigResp> _parser = new pb::MessageParser<SkillDigResp>(() => new SkillDigResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SkillDigResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 44 in GsReflection's message list, one past UseSkillResp.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[44]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillDigResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillDigResp(SkillDigResp other) : this() {
      // Both fields are value types, so the copy shares nothing with the source.
      value_ = other.value_;
      power_ = other.power_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillDigResp Clone() {
      return new SkillDigResp(this);
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    private long value_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    /// <summary>Field number for the "power" field.</summary>
    public const int PowerFieldNumber = 3;
    private int power_;
    /// <summary>
    /// 当前金币产出
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Power {
      get { return power_; }
      set {
        power_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SkillDigResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SkillDigResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only the two numbers decide equality.
      if (Value != other.Value) return false;
      if (Power != other.Power) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out of the hash, matching their omission from the wire.
      if (Value != 0L) hash ^= Value.GetHashCode();
      if (Power != 0) hash ^= Power.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Value != 0L) {
        // Tag 16 is field 2 as a varint; tag 24 below is field 3 as a varint.
        output.WriteRawTag(16);
        output.WriteInt64(Value);
      }
      if (Power != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Power);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Value != 0L) {
        // One tag byte plus the varint length of each nonzero field.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Value);
      }
      if (Power != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Power);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SkillDigResp other) {
      if (other == null) {
        return;
      }
      // Zero values in other count as unset and keep the current values.
      if (other.Value != 0L) {
        Value = other.Value;
      }
      if (other.Power != 0) {
        Power = other.Power;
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
          // Field 2 is read as int64 and field 3 as int32; a later occurrence overwrites an
          // earlier one.
          case 16: {
            Value = input.ReadInt64();
            break;
          }
          case 24: {
            Power = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Payload with no fields: every non-null instance is equal to every other, hashes to 1, writes
  /// no bytes and skips every tag it reads.
  /// </summary>
  public sealed class SkillCrazeResp : pb::IMessage<SkillCrazeResp> {
    private static readonly pb::MessageParser<SkillCrazeResp> _parser = new pb::MessageParser<SkillCrazeResp>(() => new SkillCrazeResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SkillCrazeResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 45 in GsReflection's message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillCrazeResp() {
    }

    /// <summary>
    /// There is no state to copy, so the copy is just a new empty instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillCrazeResp(SkillCrazeResp other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillCrazeResp Clone() {
      return new SkillCrazeResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SkillCrazeResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SkillCrazeResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields to compare, any two non-null instances are equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Constant hash, which matches the rule that all instances are equal.
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes nothing, so inside UseSkillResp this payload is encoded as tag 34 followed by a zero
    /// length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always zero, matching the empty WriteTo.
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SkillCrazeResp other) {
      // Nothing to merge beyond the null check.
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is unknown here, so the whole body is skipped and discarded.
            input.SkipLastField();
            break;
        }
      }
    }
  }

  /// <summary>
  /// Payload with three currency scalars, two lists of sub-messages and three counters at field
  /// numbers 2 to 9.
  /// </summary>
  public sealed class SkillFastTimeResp : pb::IMessage<SkillFastTimeResp> {
    private static readonly pb::MessageParser<SkillFastTimeResp> _parser = new pb::MessageParser<SkillFastTimeResp>(() => new SkillFastTimeResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SkillFastTimeResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 46 in GsReflection's message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillFastTimeResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillFastTimeResp(SkillFastTimeResp other) : this() {
      goldValue_ = other.goldValue_;
      goldPower_ = other.goldPower_;
      diamond_ = other.diamond_;
      // The lists are cloned into new RepeatedField instances, so adding to or removing from the
      // copy's list leaves the source's list unchanged.
      miners_ = other.miners_.Clone();
      soldMinerCnt_ = other.soldMinerCnt_;
      chests_ = other.chests_.Clone();
      soldChestCnt_ = other.soldChestCnt_;
      magicCaveNum_ = other.magicCaveNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillFastTimeResp Clone() {
      return new SkillFastTimeResp(this);
    }

    /// <summary>Field number for the "goldValue" field.</summary>
    public const int GoldValueFieldNumber = 2;
    private long goldValue_;
    /// <summary>
    /// 当前金币
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GoldValue {
      get { return goldValue_; }
      set {
        goldValue_ = value;
      }
    }

    /// <summary>Field number for the "goldPower" field.</summary>
    public const int GoldPowerFieldNumber = 3;
    private int goldPower_;
    /// <summary>
    /// 当前金币产出速度
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldPower {
      get { return goldPower_; }
      set {
        goldPower_ = value;
      }
    }

    /// <summary>Field number for the "Diamond" field.</summary>
    public const int DiamondFieldNumber = 4;
    private long diamond_;
    /// <summary>
    /// 当前拥有钻石
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "Miners" field.</summary>
    public const int MinersFieldNumber = 5;
    /// <summary>
    /// The codec's tag 42 is field 5 with wire type 2; it is used both when writing each element
    /// and when MergeFrom reads case 42, so the two must agree.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.MinerData> _repeated_miners_codec
        = pb::FieldCodec.ForMessage(42, global::Protocol.MinerData.Parser);
    /// <summary>
    /// Readonly and never null; with no setter, callers change the contents of the list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.MinerData> miners_ = new pbc::RepeatedField<global::Protocol.MinerData>();
    /// <summary>
    /// 矿工信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.MinerData> Miners {
      get { return miners_; }
    }

    /// <summary>Field number for the "SoldMinerCnt" field.</summary>
    public const int SoldMinerCntFieldNumber = 6;
    private int soldMinerCnt_;
    /// <summary>
    /// 售出矿工数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SoldMinerCnt {
      get { return soldMinerCnt_; }
      set {
        soldMinerCnt_ = value;
      }
    }

    /// <summary>Field number for the "Chests" field.</summary>
    public const int ChestsFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2, matched by case 58 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ChestData> _repeated_chests_codec
        = pb::FieldCodec.ForMessage(58, global::Protocol.ChestData.Parser);
    /// <summary>
    /// Like miners_, this list is created once and filled or cleared in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ChestData> chests_ = new pbc::RepeatedField<global::Protocol.ChestData>();
    /// <summary>
    /// 宝箱信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ChestData> Chests {
      get { return chests_; }
    }

    /// <summary>Field number for the "SoldChestCnt" field.</summary>
    public const int SoldChestCntFieldNumber = 8;
    private int soldChestCnt_;
    /// <summary>
    /// 售出宝箱数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SoldChestCnt {
      get { return soldChestCnt_; }
      set {
        soldChestCnt_ = value;
      }
    }

    /// <summary>Field number for the "MagicCaveNum" field.</summary>
    public const int MagicCaveNumFieldNumber = 9;
    private int magicCaveNum_;
    /// <summary>
    /// 开启魔窟次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SkillFastTimeResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SkillFastTimeResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GoldValue != other.GoldValue) return false;
      if (GoldPower != other.GoldPower) return false;
      if (Diamond != other.Diamond) return false;
      // The lists are compared through RepeatedField.Equals rather than by reference.
      if(!miners_.Equals(other.miners_)) return false;
      if (SoldMinerCnt != other.SoldMinerCnt) return false;
      if(!chests_.Equals(other.chests_)) return false;
      if (SoldChestCnt != other.SoldChestCnt) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GoldValue != 0L) hash ^= GoldValue.GetHashCode();
      if (GoldPower != 0) hash ^= GoldPower.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      // List hashes are always mixed in, even when empty, unlike the scalar fields, which are
      // skipped at zero.
      hash ^= miners_.GetHashCode();
      if (SoldMinerCnt != 0) hash ^= SoldMinerCnt.GetHashCode();
      hash ^= chests_.GetHashCode();
      if (SoldChestCnt != 0) hash ^= SoldChestCnt.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GoldValue != 0L) {
        // Tags 16, 24 and 32 are fields 2, 3 and 4 as varints.
        output.WriteRawTag(16);
        output.WriteInt64(GoldValue);
      }
      if (GoldPower != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GoldPower);
      }
      if (Diamond != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Diamond);
      }
      // Writes each element with tag 42 and its own length prefix; an empty list writes nothing.
      miners_.WriteTo(output, _repeated_miners_codec);
      if (SoldMinerCnt != 0) {
        // Tags 48, 64 and 72 are fields 6, 8 and 9 as varints.
        output.WriteRawTag(48);
        output.WriteInt32(SoldMinerCnt);
      }
      chests_.WriteTo(output, _repeated_chests_codec);
      if (SoldChestCnt != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(SoldChestCnt);
      }
      if (MagicCaveNum != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(MagicCaveNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GoldValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldValue);
      }
      if (GoldPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldPower);
      }
      if (Diamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      // The list sizes include, for each element, its tag byte and length prefix as well as its
      // body.
      size += miners_.CalculateSize(_repeated_miners_codec);
      if (SoldMinerCnt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoldMinerCnt);
      }
      size += chests_.CalculateSize(_repeated_chests_codec);
      if (SoldChestCnt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoldChestCnt);
      }
      if (MagicCaveNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SkillFastTimeResp other) {
      if (other == null) {
        return;
      }
      if (other.GoldValue != 0L) {
        GoldValue = other.GoldValue;
      }
      if (other.GoldPower != 0) {
        GoldPower = other.GoldPower;
      }
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      // Lists are appended, not replaced: merging three miners into a message that has two leaves
      // five.
      miners_.Add(other.miners_);
      if (other.SoldMinerCnt != 0) {
        SoldMinerCnt = other.SoldMinerCnt;
      }
      // Same append rule as Miners.
      chests_.Add(other.chests_);
      if (other.SoldChestCnt != 0) {
        SoldChestCnt = other.SoldChestCnt;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
    }

    /// <summary>
    /// Fields may arrive in any order; each scalar keeps the last value read and each list grows by
    /// one entry per occurrence of its tag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 16: {
            GoldValue = input.ReadInt64();
            break;
          }
          case 24: {
            GoldPower = input.ReadInt32();
            break;
          }
          case 32: {
            Diamond = input.ReadInt64();
            break;
          }
          case 42: {
            // AddEntriesFrom reads one MinerData per tag 42 record and appends it, so miners read
            // earlier stay in the list.
            miners_.AddEntriesFrom(input, _repeated_miners_codec);
            break;
          }
          case 48: {
            SoldMinerCnt = input.ReadInt32();
            break;
          }
          case 58: {
            // Same as Miners: each tag 58 record appends one ChestData.
            chests_.AddEntriesFrom(input, _repeated_chests_codec);
            break;
          }
          case 64: {
            SoldChestCnt = input.ReadInt32();
            break;
          }
          case 72: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
