/*
 * Defines four Google.Protobuf message classes: BossReliveResp, RoomSettleReq, RoomSettleResp and
 * ExploreMapReq. Each class keeps its fields in private backing fields. WriteTo and CalculateSize
 * encode only fields that differ from their default (zero, false or null), and the two must agree
 * byte for byte. MergeFrom(CodedInputStream) reads tags until the input ends, and the static
 * Parser fills a fresh empty instance this way. MergeFrom(other) layers the non-default fields of
 * another instance onto this one, and descriptors are fetched by position from GsReflection.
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
  /// Response carrying an optional nested BaseResponse and a 64-bit diamond count; an absent Br is
  /// represented by null.
  /// </summary>
  public sealed class BossReliveResp : pb::IMessage<BossReliveResp> {
    /// <summary>
    /// The factory returns an empty instance, which the parser then fills through
    /// MergeFrom(CodedInputStream), so every parsed message starts from all-default fields.
    /// </summary>
    private static readonly pb::MessageParser<BossReliveResp> _parser = new pb::MessageParser<BossReliveResp>(() => new BossReliveResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BossReliveResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BossReliveResp(BossReliveResp other) : this() {
      // Br is cloned so the copy never shares the nested message with the source; a null br_ stays
      // null, while the diamond value is a plain long copied directly.
      Br = other.br_ != null ? other.Br.Clone() : null;
      diamond_ = other.diamond_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BossReliveResp> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 20 in GsReflection's message list must refer to this type, or reflection and JSON
      // formatting would describe the wrong fields.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BossReliveResp Clone() {
      return new BossReliveResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo, CalculateSize and GetHashCode all skip it, and
    /// MergeFrom creates it on demand.
    /// </summary>
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 2;
    private long diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BossReliveResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BossReliveResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal before delegating to
      // BaseResponse.Equals, so a missing Br never throws here.
      if (!object.Equals(Br, other.Br)) return false;
      if (Diamond != other.Diamond) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only non-default fields are XORed into a seed of 1, so a default message hashes to 1 and a
      // zero Diamond adds nothing, consistent with Equals, which cannot tell zero from absent.
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // 10 is field 1 shifted left by three bits, combined with wire type 2 (length-delimited);
        // WriteMessage then writes the nested message's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      // A zero Diamond is not written at all; a reader that sees no field 2 leaves its value at 0,
      // which gives the same result.
      if (Diamond != 0L) {
        // 16 is field 2 with wire type 0 (varint).
        output.WriteRawTag(16);
        output.WriteInt64(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // Each tag here fits in one byte because the field numbers are below 16;
        // ComputeMessageSize includes the length prefix as well as the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (Diamond != 0L) {
        // Varint length depends on the value. For example, Diamond = 300 takes 2 bytes, so the
        // total is 3; any negative value takes 10 bytes, so the total is 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BossReliveResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // The incoming Br is merged into the existing one field by field rather than replacing it,
        // so values set only on this side survive.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // Only a non-zero value overwrites, so merging cannot reset Diamond back to 0.
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which is the only
      // way this loop ends.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with unrecognised tags are skipped and not stored, so they are dropped if
            // this message is written out again.
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            // ReadMessage reads a length and merges into the existing br_, so a field 1 that
            // appears more than once accumulates instead of being replaced.
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            // For scalar fields the last occurrence in the input wins.
            Diamond = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request with an int32 diamond, an int64 gold value, an int32 gold power and a bool cave flag,
  /// all plain scalars with no nested messages.
  /// </summary>
  public sealed class RoomSettleReq : pb::IMessage<RoomSettleReq> {
    private static readonly pb::MessageParser<RoomSettleReq> _parser = new pb::MessageParser<RoomSettleReq>(() => new RoomSettleReq());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomSettleReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomSettleReq(RoomSettleReq other) : this() {
      // Every field is a value type, so a field-by-field copy already gives a fully independent
      // clone.
      diamond_ = other.diamond_;
      goldValue_ = other.goldValue_;
      goldPower_ = other.goldPower_;
      hasCave_ = other.hasCave_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoomSettleReq> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 21 in GsReflection's message list must refer to this type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomSettleReq Clone() {
      return new RoomSettleReq(this);
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 1;
    /// <summary>
    /// Diamond is an int here but a long in both response types, so copying a response value into
    /// this request needs a range check or a cast.
    /// </summary>
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "goldValue" field.</summary>
    public const int GoldValueFieldNumber = 2;
    private long goldValue_;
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldPower {
      get { return goldPower_; }
      set {
        goldPower_ = value;
      }
    }

    /// <summary>Field number for the "hasCave" field.</summary>
    public const int HasCaveFieldNumber = 4;
    private bool hasCave_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCave {
      get { return hasCave_; }
      set {
        hasCave_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RoomSettleReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoomSettleReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Diamond != other.Diamond) return false;
      if (GoldValue != other.GoldValue) return false;
      if (GoldPower != other.GoldPower) return false;
      // HasCave counts toward equality like the numeric fields, and false equals an unset flag.
      if (HasCave != other.HasCave) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      if (GoldValue != 0L) hash ^= GoldValue.GetHashCode();
      if (GoldPower != 0) hash ^= GoldPower.GetHashCode();
      // Only a true HasCave contributes to the hash, in the same way that only non-zero numbers
      // do.
      if (HasCave != false) hash ^= HasCave.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Diamond != 0) {
        // 8 is field 1 with wire type 0; the tags for fields 2, 3 and 4 are 16, 24 and 32.
        output.WriteRawTag(8);
        output.WriteInt32(Diamond);
      }
      if (GoldValue != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(GoldValue);
      }
      if (GoldPower != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GoldPower);
      }
      if (HasCave != false) {
        output.WriteRawTag(32);
        // A bool is written as a one-byte varint and only when true, so a false flag produces no
        // bytes.
        output.WriteBool(HasCave);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Diamond != 0) {
        // Example: Diamond 5, GoldValue 1000, GoldPower 0 and HasCave true give (1+1) + (1+2) + 0
        // + 2 = 7 bytes, because 1000 needs a two-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (GoldValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldValue);
      }
      if (GoldPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldPower);
      }
      if (HasCave != false) {
        // One tag byte plus one value byte, which is the fixed size of a true bool.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoomSettleReq other) {
      if (other == null) {
        return;
      }
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
      if (other.GoldValue != 0L) {
        GoldValue = other.GoldValue;
      }
      if (other.GoldPower != 0) {
        GoldPower = other.GoldPower;
      }
      // A true value in other sets the flag, but a false value cannot clear a flag that is already
      // true.
      if (other.HasCave != false) {
        HasCave = other.HasCave;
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
          // Each case tag matches the one WriteTo emits for that field, so a change to a field
          // number must update both places and CalculateSize.
          case 8: {
            Diamond = input.ReadInt32();
            break;
          }
          case 16: {
            GoldValue = input.ReadInt64();
            break;
          }
          case 24: {
            GoldPower = input.ReadInt32();
            break;
          }
          case 32: {
            HasCave = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Response with an optional nested BaseResponse followed by five scalar fields: diamond and
  /// goldValue as int64, and goldPower, magicCaveNum and magicCaveDelta as int32.
  /// </summary>
  public sealed class RoomSettleResp : pb::IMessage<RoomSettleResp> {
    private static readonly pb::MessageParser<RoomSettleResp> _parser = new pb::MessageParser<RoomSettleResp>(() => new RoomSettleResp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomSettleResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomSettleResp(RoomSettleResp other) : this() {
      // Only Br needs a deep copy; the other five fields are value types copied directly.
      Br = other.br_ != null ? other.Br.Clone() : null;
      diamond_ = other.diamond_;
      goldValue_ = other.goldValue_;
      goldPower_ = other.goldPower_;
      magicCaveNum_ = other.magicCaveNum_;
      magicCaveDelta_ = other.magicCaveDelta_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoomSettleResp> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 22 in GsReflection's message list must refer to this type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomSettleResp Clone() {
      return new RoomSettleResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 2;
    private long diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "goldValue" field.</summary>
    public const int GoldValueFieldNumber = 3;
    private long goldValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GoldValue {
      get { return goldValue_; }
      set {
        goldValue_ = value;
      }
    }

    /// <summary>Field number for the "goldPower" field.</summary>
    public const int GoldPowerFieldNumber = 4;
    private int goldPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldPower {
      get { return goldPower_; }
      set {
        goldPower_ = value;
      }
    }

    /// <summary>Field number for the "magicCaveNum" field.</summary>
    public const int MagicCaveNumFieldNumber = 5;
    private int magicCaveNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    /// <summary>Field number for the "magicCaveDelta" field.</summary>
    public const int MagicCaveDeltaFieldNumber = 6;
    private int magicCaveDelta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveDelta {
      get { return magicCaveDelta_; }
      set {
        magicCaveDelta_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RoomSettleResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoomSettleResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Br is compared by value through object.Equals, and the scalars by direct comparison; any
      // single difference makes the messages unequal.
      if (!object.Equals(Br, other.Br)) return false;
      if (Diamond != other.Diamond) return false;
      if (GoldValue != other.GoldValue) return false;
      if (GoldPower != other.GoldPower) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      if (MagicCaveDelta != other.MagicCaveDelta) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A null Br and a zero scalar both leave the hash unchanged, so those fields do not
      // distinguish messages by hash.
      if (br_ != null) hash ^= Br.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      if (GoldValue != 0L) hash ^= GoldValue.GetHashCode();
      if (GoldPower != 0) hash ^= GoldPower.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      if (MagicCaveDelta != 0) hash ^= MagicCaveDelta.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Field order here follows field numbers 1 to 6, with tags 10, 16, 24, 32, 40 and 48.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (Diamond != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Diamond);
      }
      if (GoldValue != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(GoldValue);
      }
      if (GoldPower != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(GoldPower);
      }
      if (MagicCaveNum != 0) {
        // 40 is field 5 with wire type 0, and 48 below is field 6.
        output.WriteRawTag(40);
        output.WriteInt32(MagicCaveNum);
      }
      if (MagicCaveDelta != 0) {
        // A negative int32 such as MagicCaveDelta = -1 is sign-extended to a 10-byte varint, so it
        // costs 11 bytes with its tag.
        output.WriteRawTag(48);
        output.WriteInt32(MagicCaveDelta);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (Diamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      if (GoldValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldValue);
      }
      if (GoldPower != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldPower);
      }
      if (MagicCaveNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      if (MagicCaveDelta != 0) {
        // ComputeInt32Size returns 10 for any negative value, matching what WriteInt32 emits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveDelta);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoomSettleResp other) {
      if (other == null) {
        return;
      }
      // The nested Br is merged into the existing one and created first if absent; the scalars
      // overwrite only when the incoming value is non-zero.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      if (other.GoldValue != 0L) {
        GoldValue = other.GoldValue;
      }
      if (other.GoldPower != 0) {
        GoldPower = other.GoldPower;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
      if (other.MagicCaveDelta != 0) {
        MagicCaveDelta = other.MagicCaveDelta;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0, and unknown tags are skipped without being kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            // Repeated occurrences of field 1 merge into the same br_ instance.
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            Diamond = input.ReadInt64();
            break;
          }
          case 24: {
            GoldValue = input.ReadInt64();
            break;
          }
          case 32: {
            GoldPower = input.ReadInt32();
            break;
          }
          case 40: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
          case 48: {
            // A zero MagicCaveDelta read here is stored as 0, but WriteTo would never emit it, so
            // a zero field is only seen from another encoder.
            MagicCaveDelta = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request holding two int32 fields, X and Y, with field numbers 1 and 2.
  /// </summary>
  public sealed class ExploreMapReq : pb::IMessage<ExploreMapReq> {
    private static readonly pb::MessageParser<ExploreMapReq> _parser = new pb::MessageParser<ExploreMapReq>(() => new ExploreMapReq());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExploreMapReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExploreMapReq(ExploreMapReq other) : this() {
      x_ = other.x_;
      y_ = other.y_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExploreMapReq> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 23 in GsReflection's message list must refer to this type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExploreMapReq Clone() {
      return new ExploreMapReq(this);
    }

    /// <summary>Field number for the "x" field.</summary>
    public const int XFieldNumber = 1;
    private int x_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int X {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    /// <summary>Field number for the "y" field.</summary>
    public const int YFieldNumber = 2;
    private int y_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ExploreMapReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExploreMapReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (X != other.X) return false;
      if (Y != other.Y) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Example: X = 3 and Y = 5 give 1 ^ 3 ^ 5 = 7, and swapping the two values gives the same
      // hash, while Equals still tells the two messages apart.
      if (X != 0) hash ^= X.GetHashCode();
      if (Y != 0) hash ^= Y.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (X != 0) {
        // 8 is field 1 with wire type 0, and 16 below is field 2.
        output.WriteRawTag(8);
        output.WriteInt32(X);
      }
      if (Y != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Y);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (X != 0) {
        // X = 100 takes 1 + 1 = 2 bytes, while X = -1 takes 1 + 10 = 11 bytes because negative
        // int32 values are sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (Y != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExploreMapReq other) {
      if (other == null) {
        return;
      }
      // A zero X or Y in other never overwrites a value already set here.
      if (other.X != 0) {
        X = other.X;
      }
      if (other.Y != 0) {
        Y = other.Y;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading continues until ReadTag returns 0; a repeated X or Y keeps its last value, and any
      // other tag is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            X = input.ReadInt32();
            break;
          }
          case 16: {
            Y = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
