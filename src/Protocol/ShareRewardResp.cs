/*
 * Defines five protobuf message classes that convert between C# objects and the protobuf binary
 * format: a share-reward response, a login-reward list request and response, and a login-reward
 * request and response. Each class keeps one private backing field per proto field behind a
 * property, and WriteTo, CalculateSize and both MergeFrom overloads walk that same field list with
 * the same tags, so output, computed size and parsing stay in step. Scalars at their default (0,
 * 0L, false) and null sub-messages are not written, not counted, not hashed and not merged, so an
 * unset value and a zero read back identically. The static Parser builds an empty instance and
 * fills it through MergeFrom(CodedInputStream). The two request classes have no fields at all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>分享给予砖石</summary>
  public sealed class ShareRewardResp : pb::IMessage<ShareRewardResp> {
    /// <summary>
    /// Single parser shared by all callers; its factory gives each parse a fresh empty instance,
    /// which is then filled from the input.
    /// </summary>
    private static readonly pb::MessageParser<ShareRewardResp> _parser = new pb::MessageParser<ShareRewardResp>(() => new ShareRewardResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShareRewardResp() {
    }

    /// <summary>
    /// Deep copy: the nested BaseResponse is cloned rather than shared, so editing the copy's Br
    /// leaves the source untouched. A null Br stays null, and the two value fields are copied as
    /// values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShareRewardResp(ShareRewardResp other) : this() {
      br_ = other.br_ != null ? other.br_.Clone() : null;
      nextValidTime_ = other.nextValidTime_;
      diamond_ = other.diamond_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShareRewardResp> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this type's descriptor by position in GsReflection's MessageTypes list, so the
    /// index must stay aligned with that list or reflection and JSON output will describe the wrong
    /// message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[81]; }
    }

    /// <summary>
    /// Goes through the copy constructor, so the clone shares no nested message with this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShareRewardResp Clone() {
      return new ShareRewardResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; WriteTo and CalculateSize skip it, and GetHashCode leaves it
    /// out.
    /// </summary>
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "next_valid_time" field.</summary>
    public const int NextValidTimeFieldNumber = 2;
    private long nextValidTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextValidTime {
      get { return nextValidTime_; }
      set {
        nextValidTime_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 3;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>
    /// The as cast yields null for any object that is not a ShareRewardResp, and the typed overload
    /// turns that null into false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShareRewardResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShareRewardResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two null Br values as equal and otherwise compares by content through
      // BaseResponse's own Equals, not by reference.
      if (!object.Equals(Br, other.Br)) return false;
      if (NextValidTime != other.NextValidTime) return false;
      if (Diamond != other.Diamond) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so instances that Equals treats as equal
      // get equal hashes, and a message with every field at its default hashes to 1.
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (NextValidTime != 0L) hash ^= NextValidTime.GetHashCode();
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form of the message, which is useful for logging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 shifted left by 3, plus wire type 2 (length-delimited), so Br is written
      // as a length prefix followed by its own bytes.
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      // Tag 16 is field 2 with wire type 0 (varint). A zero value is omitted entirely, and a
      // reader sees 0 for it anyway.
      if (NextValidTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(NextValidTime);
      }
      // Tag 24 is field 3 as a varint. A negative Diamond is sign-extended and takes ten bytes on
      // the wire.
      if (Diamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, with the same fields under the same conditions. Each field
      // adds one tag byte, because every field number here is below 16, plus its payload. Example:
      // NextValidTime = 300 alone gives 1 + 2 = 3 bytes.
      int size = 0;
      if (br_ != null) {
        // ComputeMessageSize counts both the length prefix and the nested message's own bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (NextValidTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextValidTime);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShareRewardResp other) {
      // A null source makes the merge a no-op instead of throwing.
      if (other == null) {
        return;
      }
      // The sub-message is merged field by field into the existing Br, which is created first if
      // absent, rather than replaced, so fields set only on this side survive.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // Scalars are copied only when the source holds a non-default value, so a merge can never
      // reset a field to 0. Merging Diamond 0 into Diamond 5 leaves 5.
      if (other.NextValidTime != 0L) {
        NextValidTime = other.NextValidTime;
      }
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each pass consumes exactly
      // one field.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown field numbers or wire types are skipped rather than rejected, so data carrying
          // extra fields still parses.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reading into the existing instance means a second occurrence of field 1 merges with
            // the first instead of replacing it.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            // For scalar fields, the last occurrence in the stream wins.
            NextValidTime = input.ReadInt64();
            break;
          }
          case 24: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>登录奖励列表</summary>
  public sealed class LoginRewardListReq : pb::IMessage<LoginRewardListReq> {
    /// <summary>
    /// Parser for the fieldless request; every parse yields an equivalent empty instance.
    /// </summary>
    private static readonly pb::MessageParser<LoginRewardListReq> _parser = new pb::MessageParser<LoginRewardListReq>(() => new LoginRewardListReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardListReq() {
    }

    /// <summary>
    /// With no fields there is nothing to copy, so the copy equals the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardListReq(LoginRewardListReq other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginRewardListReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 82 in the same descriptor list; keep it aligned with that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[82]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardListReq Clone() {
      return new LoginRewardListReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginRewardListReq);
    }

    /// <summary>
    /// With no fields, any two non-null instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginRewardListReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Constant 1 for every instance, which is consistent with Equals above.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes nothing, so the serialized form is zero bytes and CalculateSize returns 0 to match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginRewardListReq other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Every tag falls to the default case and is skipped, so any well-formed payload parses to the
    /// same empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  public sealed class LoginRewardListResp : pb::IMessage<LoginRewardListResp> {
    private static readonly pb::MessageParser<LoginRewardListResp> _parser = new pb::MessageParser<LoginRewardListResp>(() => new LoginRewardListResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardListResp() {
    }

    /// <summary>
    /// Br is assigned through the property setter, which has the same effect as assigning br_. The
    /// list is cloned so the copy owns its own RepeatedField and later Add calls on one do not show
    /// up in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardListResp(LoginRewardListResp other) : this() {
      Br = other.br_ != null ? other.Br.Clone() : null;
      gotten_ = other.gotten_;
      nextValidTime_ = other.nextValidTime_;
      dailyTypeList_ = other.dailyTypeList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginRewardListResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 83 in GsReflection's MessageTypes list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[83]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardListResp Clone() {
      return new LoginRewardListResp(this);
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

    /// <summary>Field number for the "gotten" field.</summary>
    public const int GottenFieldNumber = 2;
    /// <summary>
    /// The default false is treated as absent, so it is never written or merged.
    /// </summary>
    private bool gotten_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Gotten {
      get { return gotten_; }
      set {
        gotten_ = value;
      }
    }

    /// <summary>Field number for the "next_valid_time" field.</summary>
    public const int NextValidTimeFieldNumber = 3;
    private long nextValidTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextValidTime {
      get { return nextValidTime_; }
      set {
        nextValidTime_ = value;
      }
    }

    /// <summary>Field number for the "daily_type_list" field.</summary>
    public const int DailyTypeListFieldNumber = 4;
    /// <summary>
    /// The codec is built with tag 34 (field 4, wire type 2), so the list is written packed: one
    /// tag, one length, then the varints back to back. Example: values 1 and 2 give bytes 34, 2, 1,
    /// 2, four in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_dailyTypeList_codec
        = pb::FieldCodec.ForInt32(34U);
    /// <summary>
    /// Readonly and never null. Callers change the list through DailyTypeList rather than replace
    /// it, which is why there is no setter and why MergeFrom appends.
    /// </summary>
    private readonly pbc::RepeatedField<int> dailyTypeList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> DailyTypeList {
      get { return dailyTypeList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginRewardListResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginRewardListResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Br, other.Br)) return false;
      if (Gotten != other.Gotten) return false;
      if (NextValidTime != other.NextValidTime) return false;
      // RepeatedField.Equals compares element by element in order, so [1,2] and [2,1] differ.
      if(!dailyTypeList_.Equals(other.dailyTypeList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (Gotten != false) hash ^= Gotten.GetHashCode();
      if (NextValidTime != 0L) hash ^= NextValidTime.GetHashCode();
      // Hashed unconditionally, unlike the optional fields, since the list has no null or absent
      // state.
      hash ^= dailyTypeList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      // Tag 16 is field 2 as a varint; a true value costs one tag byte plus one value byte.
      if (Gotten != false) {
        output.WriteRawTag(16);
        output.WriteBool(Gotten);
      }
      if (NextValidTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(NextValidTime);
      }
      // Writes nothing for an empty list; otherwise it writes the packed block described at the
      // codec.
      dailyTypeList_.WriteTo(output, _repeated_dailyTypeList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (Gotten != false) {
        // The constant 2 matches the single tag byte plus the single byte a true bool encodes to.
        size += 1 + 1;
      }
      if (NextValidTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextValidTime);
      }
      // Includes the tag and length prefix when the list is non-empty and contributes zero when it
      // is empty.
      size += dailyTypeList_.CalculateSize(_repeated_dailyTypeList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginRewardListResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // False never overwrites, so a true Gotten survives a merge with a message whose Gotten is
      // false.
      if (other.Gotten != false) {
        Gotten = other.Gotten;
      }
      if (other.NextValidTime != 0L) {
        NextValidTime = other.NextValidTime;
      }
      // Appends the source's elements after this list's own and keeps duplicates: merging [3] into
      // [1,2] gives [1,2,3].
      dailyTypeList_.Add(other.dailyTypeList_);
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
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            Gotten = input.ReadBool();
            break;
          }
          case 24: {
            NextValidTime = input.ReadInt64();
            break;
          }
          // Accepts both the packed form (34) and the unpacked form (32, field 4 as a varint).
          // AddEntriesFrom reads the layout the tag indicates and appends, so several blocks
          // concatenate.
          case 34:
          case 32: {
            dailyTypeList_.AddEntriesFrom(input, _repeated_dailyTypeList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>领取登录奖励</summary>
  public sealed class LoginRewardReq : pb::IMessage<LoginRewardReq> {
    /// <summary>
    /// Parser for the second fieldless request; each parse yields an equivalent empty instance.
    /// </summary>
    private static readonly pb::MessageParser<LoginRewardReq> _parser = new pb::MessageParser<LoginRewardReq>(() => new LoginRewardReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardReq(LoginRewardReq other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginRewardReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 84 in GsReflection's MessageTypes list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[84]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardReq Clone() {
      return new LoginRewardReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginRewardReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginRewardReq other) {
      // A null argument is the only case that returns false, because the type has no fields to
      // compare.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Constant hash for every instance, which is consistent with Equals treating all instances
      // as equal.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes nothing, so an encoded instance is zero bytes long.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginRewardReq other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Skips every field it meets, so extra data never makes parsing fail.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  public sealed class LoginRewardResp : pb::IMessage<LoginRewardResp> {
    private static readonly pb::MessageParser<LoginRewardResp> _parser = new pb::MessageParser<LoginRewardResp>(() => new LoginRewardResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardResp() {
    }

    /// <summary>
    /// Br, Item and Death are cloned so the copy shares no nested message with the source; a null
    /// one stays null. The other six fields, one long and five ints, are copied as values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardResp(LoginRewardResp other) : this() {
      Br = other.br_ != null ? other.Br.Clone() : null;
      nextValidTime_ = other.nextValidTime_;
      type_ = other.type_;
      quality_ = other.quality_;
      diamond_ = other.diamond_;
      Item = other.item_ != null ? other.Item.Clone() : null;
      Death = other.death_ != null ? other.Death.Clone() : null;
      teamId_ = other.teamId_;
      coreNum_ = other.coreNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginRewardResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 85 in GsReflection's MessageTypes list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[85]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardResp Clone() {
      return new LoginRewardResp(this);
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

    /// <summary>Field number for the "next_valid_time" field.</summary>
    public const int NextValidTimeFieldNumber = 2;
    private long nextValidTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextValidTime {
      get { return nextValidTime_; }
      set {
        nextValidTime_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "quality" field.</summary>
    public const int QualityFieldNumber = 4;
    private int quality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quality {
      get { return quality_; }
      set {
        quality_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 5;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "item" field.</summary>
    public const int ItemFieldNumber = 6;
    /// <summary>
    /// Null means absent: the field is not written, not counted, not hashed, and is left alone by a
    /// merge from a source that lacks it.
    /// </summary>
    private global::Protocol.ItemInfo item_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ItemInfo Item {
      get { return item_; }
      set {
        item_ = value;
      }
    }

    /// <summary>Field number for the "death" field.</summary>
    public const int DeathFieldNumber = 7;
    /// <summary>
    /// Same null-means-absent rule as Item; a parse creates the instance only when field 7 is
    /// present.
    /// </summary>
    private global::Protocol.MinerData death_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.MinerData Death {
      get { return death_; }
      set {
        death_ = value;
      }
    }

    /// <summary>Field number for the "team_id" field.</summary>
    public const int TeamIdFieldNumber = 8;
    private int teamId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamId {
      get { return teamId_; }
      set {
        teamId_ = value;
      }
    }

    /// <summary>Field number for the "core_num" field.</summary>
    public const int CoreNumFieldNumber = 9;
    private int coreNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreNum {
      get { return coreNum_; }
      set {
        coreNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginRewardResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginRewardResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Nested messages are compared by content through object.Equals, and scalars are compared
      // directly, in field-number order.
      if (!object.Equals(Br, other.Br)) return false;
      if (NextValidTime != other.NextValidTime) return false;
      if (Type != other.Type) return false;
      if (Quality != other.Quality) return false;
      if (Diamond != other.Diamond) return false;
      if (!object.Equals(Item, other.Item)) return false;
      if (!object.Equals(Death, other.Death)) return false;
      if (TeamId != other.TeamId) return false;
      if (CoreNum != other.CoreNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs in only the fields that WriteTo would emit, so two instances that are equal under
      // Equals also hash the same.
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (NextValidTime != 0L) hash ^= NextValidTime.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (Quality != 0) hash ^= Quality.GetHashCode();
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      if (item_ != null) hash ^= Item.GetHashCode();
      if (death_ != null) hash ^= Death.GetHashCode();
      if (TeamId != 0) hash ^= TeamId.GetHashCode();
      if (CoreNum != 0) hash ^= CoreNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in ascending field-number order. Each tag is the field number times 8
    /// plus the wire type, so Item (field 6, length-delimited) gets 50 and CoreNum (field 9,
    /// varint) gets 72.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (NextValidTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(NextValidTime);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if (Quality != 0) {
        // Tag 32 is field 4 times 8 with wire type 0.
        output.WriteRawTag(32);
        output.WriteInt32(Quality);
      }
      if (Diamond != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Diamond);
      }
      if (item_ != null) {
        // Tag 50 is field 6 times 8 plus 2: a length prefix, then Item's bytes.
        output.WriteRawTag(50);
        output.WriteMessage(Item);
      }
      if (death_ != null) {
        // Tag 58 is field 7 times 8 plus 2, length-delimited like Item.
        output.WriteRawTag(58);
        output.WriteMessage(Death);
      }
      if (TeamId != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(TeamId);
      }
      if (CoreNum != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(CoreNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every field number is at most 9, so each present field adds one tag byte. Example: TeamId
      // = 1 and CoreNum = 150 give (1 + 1) + (1 + 2) = 5 bytes.
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (NextValidTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextValidTime);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (Quality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (item_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Item);
      }
      if (death_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Death);
      }
      if (TeamId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamId);
      }
      if (CoreNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginRewardResp other) {
      if (other == null) {
        return;
      }
      // Nested messages are merged recursively, so a Br already present here keeps any fields the
      // source leaves unset.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // Only non-default scalars overwrite; merging a zero Type or Quality leaves the current
      // value in place.
      if (other.NextValidTime != 0L) {
        NextValidTime = other.NextValidTime;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.Quality != 0) {
        Quality = other.Quality;
      }
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
      // Item is created empty if absent and then merged, not shared: later edits to the source's
      // Item do not reach this one.
      if (other.item_ != null) {
        if (item_ == null) {
          item_ = new global::Protocol.ItemInfo();
        }
        Item.MergeFrom(other.Item);
      }
      // Death follows the same create-then-merge pattern as Item.
      if (other.death_ != null) {
        if (death_ == null) {
          death_ = new global::Protocol.MinerData();
        }
        Death.MergeFrom(other.Death);
      }
      if (other.TeamId != 0) {
        TeamId = other.TeamId;
      }
      if (other.CoreNum != 0) {
        CoreNum = other.CoreNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag reports the end of the input with 0, one field per pass.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped, so a payload carrying extra fields still parses.
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            NextValidTime = input.ReadInt64();
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
          case 32: {
            Quality = input.ReadInt32();
            break;
          }
          case 40: {
            Diamond = input.ReadInt32();
            break;
          }
          // Reusing an existing Item means a repeated field 6 merges into the earlier value.
          case 50: {
            if (item_ == null) {
              item_ = new global::Protocol.ItemInfo();
            }
            input.ReadMessage(item_);
            break;
          }
          // A repeated field 7 likewise merges into the existing Death rather than replacing it.
          case 58: {
            if (death_ == null) {
              death_ = new global::Protocol.MinerData();
            }
            input.ReadMessage(death_);
            break;
          }
          // A repeated TeamId or CoreNum overwrites the earlier one; the last occurrence wins.
          case 64: {
            TeamId = input.ReadInt32();
            break;
          }
          case 72: {
            CoreNum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
