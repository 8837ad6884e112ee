/*
 * Holds the protocol buffer messages for upgrading a miner and hiring miners: MinerUpgradeReq and
 * HireMinerReq go out, MinerUpgradeResp and HireMinerResp come back, and HiredMiner is the element
 * type of a hire reply's list. Each class pairs WriteTo and CalculateSize, which must agree byte
 * for byte, with MergeFrom(CodedInputStream), which the static Parser calls on a fresh instance to
 * decode. All classes follow proto3 rules: a zero number or a null submessage counts as unset and
 * is neither written, hashed nor merged, so zero travels as absence and a merge can never reset a
 * field to zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public sealed partial class MinerUpgradeReq : pb::IMessage<MinerUpgradeReq> {
  /// <summary>
  /// The parser builds each result from an empty MinerUpgradeReq and fills it through
  /// MergeFrom(CodedInputStream), so decoding always starts with every field at zero.
  /// </summary>
  private static readonly pb::MessageParser<MinerUpgradeReq> _parser = new pb::MessageParser<MinerUpgradeReq>(() => new MinerUpgradeReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MinerUpgradeReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    // Entry 47 of the shared file descriptor's MessageTypes list, which the library orders as the
    // messages are declared in the schema. This index must follow any reordering there, as 48 to
    // 51 must for the classes below.
    get { return global::Protocol.GsReflection.Descriptor.MessageTypes[47]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MinerUpgradeReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MinerUpgradeReq(MinerUpgradeReq other) : this() {
    // Both fields are plain ints, so the copy shares nothing with other, and Clone gives a fully
    // independent message.
    minerId_ = other.minerId_;
    upgradeLevel_ = other.upgradeLevel_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MinerUpgradeReq Clone() {
    return new MinerUpgradeReq(this);
  }

  /// <summary>Field number for the "minerId" field.</summary>
  public const int MinerIdFieldNumber = 1;
  private int minerId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int MinerId {
    get { return minerId_; }
    set {
      minerId_ = value;
    }
  }

  /// <summary>Field number for the "upgradeLevel" field.</summary>
  public const int UpgradeLevelFieldNumber = 2;
  private int upgradeLevel_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int UpgradeLevel {
    get { return upgradeLevel_; }
    set {
      upgradeLevel_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MinerUpgradeReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MinerUpgradeReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared by value, so two separately decoded copies of the same bytes are equal,
    // and an empty message equals one whose fields were set to 0.
    if (MinerId != other.MinerId) return false;
    if (UpgradeLevel != other.UpgradeLevel) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in each non-zero field, and Int32.GetHashCode returns the
    // value itself. MinerId 5 with UpgradeLevel 0 gives 1 ^ 5 = 4, while MinerId 3 with
    // UpgradeLevel 3 gives 1 ^ 3 ^ 3 = 1, the same as an empty message. That is allowed, because
    // equal messages still hash equal.
    if (MinerId != 0) hash ^= MinerId.GetHashCode();
    if (UpgradeLevel != 0) hash ^= UpgradeLevel.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as JSON for logs; this is not the wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (MinerId != 0) {
      // Tag 8 is field 1 shifted left three bits, with varint wire type 0, so MinerId 5 goes out
      // as bytes 08 05. A negative value is sign-extended to a ten-byte varint.
      output.WriteRawTag(8);
      output.WriteInt32(MinerId);
    }
    if (UpgradeLevel != 0) {
      // Tag 16 is field 2 with varint wire type, so UpgradeLevel 3 adds bytes 10 03.
      output.WriteRawTag(16);
      output.WriteInt32(UpgradeLevel);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (MinerId != 0) {
      // One byte covers the tag, because field numbers up to 15 fit in it; the varint length is
      // added to that. MinerId 300 needs 2 varint bytes, so 3 bytes in all. This sum must match
      // what WriteTo emits, or length-prefixed embedding breaks.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinerId);
    }
    if (UpgradeLevel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UpgradeLevel);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MinerUpgradeReq other) {
    // Merging null changes nothing and throws nothing.
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite, so merging {MinerId 0, UpgradeLevel 2} into {MinerId 7,
    // UpgradeLevel 1} gives {7, 2}. A merge has no way to clear a field.
    if (other.MinerId != 0) {
      MinerId = other.MinerId;
    }
    if (other.UpgradeLevel != 0) {
      UpgradeLevel = other.UpgradeLevel;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop. If a field appears twice, the later value wins, because each case simply assigns.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and not stored, so re-serialising a message drops any field
          // this class does not declare.
          input.SkipLastField();
          break;
        case 8: {
          MinerId = input.ReadInt32();
          break;
        }
        case 16: {
          UpgradeLevel = input.ReadInt32();
          break;
        }
      }
    }
  }

}
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public sealed partial class MinerUpgradeResp : pb::IMessage<MinerUpgradeResp> {
  private static readonly pb::MessageParser<MinerUpgradeResp> _parser = new pb::MessageParser<MinerUpgradeResp>(() => new MinerUpgradeResp());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MinerUpgradeResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::Protocol.GsReflection.Descriptor.MessageTypes[48]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MinerUpgradeResp() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MinerUpgradeResp(MinerUpgradeResp other) : this() {
    // Submessages are copied through their own Clone rather than by reference, and a null field
    // stays null.
    Br = other.br_ != null ? other.Br.Clone() : null;
    MinerData = other.minerData_ != null ? other.MinerData.Clone() : null;
    teamMaxMinerCnt_ = other.teamMaxMinerCnt_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MinerUpgradeResp Clone() {
    return new MinerUpgradeResp(this);
  }

  /// <summary>Field number for the "br" field.</summary>
  public const int BrFieldNumber = 1;
  /// <summary>
  /// The common reply header. Null means field 1 was absent, and WriteTo then leaves it out.
  /// </summary>
  private global::Protocol.BaseResponse br_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.BaseResponse Br {
    get { return br_; }
    set {
      // The setter stores the reference it is given, so a later MergeFrom on this message edits
      // that same object in place.
      br_ = value;
    }
  }

  /// <summary>Field number for the "minerData" field.</summary>
  public const int MinerDataFieldNumber = 2;
  private global::Protocol.MinerData minerData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.MinerData MinerData {
    get { return minerData_; }
    set {
      minerData_ = value;
    }
  }

  /// <summary>Field number for the "teamMaxMinerCnt" field.</summary>
  public const int TeamMaxMinerCntFieldNumber = 3;
  private int teamMaxMinerCnt_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int TeamMaxMinerCnt {
    get { return teamMaxMinerCnt_; }
    set {
      teamMaxMinerCnt_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MinerUpgradeResp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MinerUpgradeResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and one null as unequal before calling the
    // submessage's own Equals.
    if (!object.Equals(Br, other.Br)) return false;
    if (!object.Equals(MinerData, other.MinerData)) return false;
    if (TeamMaxMinerCnt != other.TeamMaxMinerCnt) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // A present but empty Br still counts as set: it is hashed here, written as a zero-length
    // field by WriteTo, and unequal to a null Br in Equals.
    if (br_ != null) hash ^= Br.GetHashCode();
    if (minerData_ != null) hash ^= MinerData.GetHashCode();
    if (TeamMaxMinerCnt != 0) hash ^= TeamMaxMinerCnt.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (br_ != null) {
      // Tag 10 is field 1 with length-delimited wire type 2. WriteMessage writes the submessage's
      // size as a varint and then its bytes, so an empty Br costs two bytes, 0A 00.
      output.WriteRawTag(10);
      output.WriteMessage(Br);
    }
    if (minerData_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(MinerData);
    }
    if (TeamMaxMinerCnt != 0) {
      // Tag 24 is field 3 with varint wire type.
      output.WriteRawTag(24);
      output.WriteInt32(TeamMaxMinerCnt);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (br_ != null) {
      // ComputeMessageSize already includes the length prefix, so only the one tag byte is added
      // here.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
    }
    if (minerData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinerData);
    }
    if (TeamMaxMinerCnt != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamMaxMinerCnt);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MinerUpgradeResp other) {
    if (other == null) {
      return;
    }
    // A present Br in other is merged into the existing one rather than swapped in, so fields set
    // here that other leaves at zero survive. A new empty BaseResponse is created first only when
    // none exists.
    if (other.br_ != null) {
      if (br_ == null) {
        br_ = new global::Protocol.BaseResponse();
      }
      Br.MergeFrom(other.Br);
    }
    if (other.minerData_ != null) {
      if (minerData_ == null) {
        minerData_ = new global::Protocol.MinerData();
      }
      MinerData.MergeFrom(other.MinerData);
    }
    if (other.TeamMaxMinerCnt != 0) {
      TeamMaxMinerCnt = other.TeamMaxMinerCnt;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // If field 1 appears again in the stream, it merges into the Br already read rather than
          // replacing it, as the protobuf rules for message fields require.
          if (br_ == null) {
            br_ = new global::Protocol.BaseResponse();
          }
          input.ReadMessage(br_);
          break;
        }
        case 18: {
          if (minerData_ == null) {
            minerData_ = new global::Protocol.MinerData();
          }
          input.ReadMessage(minerData_);
          break;
        }
        case 24: {
          TeamMaxMinerCnt = input.ReadInt32();
          break;
        }
      }
    }
  }

}
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public sealed partial class HireMinerReq : pb::IMessage<HireMinerReq> {
  private static readonly pb::MessageParser<HireMinerReq> _parser = new pb::MessageParser<HireMinerReq>(() => new HireMinerReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<HireMinerReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::Protocol.GsReflection.Descriptor.MessageTypes[49]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HireMinerReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HireMinerReq(HireMinerReq other) : this() {
    // ids_ is readonly, which C# still lets a constructor assign. Cloning the list gives the copy
    // its own list, so adding ids to one does not touch the other.
    ids_ = other.ids_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HireMinerReq Clone() {
    return new HireMinerReq(this);
  }

  /// <summary>Field number for the "ids" field.</summary>
  public const int IdsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with length-delimited wire type, which selects packed encoding. Ids [1, 2]
  /// are written as 0A 02 01 02: one tag and a byte count, followed by the varints.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_ids_codec
      = pb::FieldCodec.ForInt32(10);
  /// <summary>
  /// There is no setter, so callers fill the list through Ids.Add and Clear, and the list is never
  /// null.
  /// </summary>
  private readonly pbc::RepeatedField<int> ids_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<int> Ids {
    get { return ids_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as HireMinerReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(HireMinerReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements one by one in order, so [1, 2] and [2, 1] are
    // different requests.
    if(!ids_.Equals(other.ids_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= ids_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes nothing at all, not even an empty packed block.
    ids_.WriteTo(output, _repeated_ids_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += ids_.CalculateSize(_repeated_ids_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(HireMinerReq other) {
    if (other == null) {
      return;
    }
    // Appends other's ids after this message's own and keeps duplicates, so [1] merged with [1, 2]
    // gives [1, 1, 2].
    ids_.Add(other.ids_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // Case 10 reads a packed block and case 8 a single unpacked varint. AddEntriesFrom handles
        // both and appends, so a sender using either encoding decodes to the same list.
        case 10:
        case 8: {
          ids_.AddEntriesFrom(input, _repeated_ids_codec);
          break;
        }
      }
    }
  }

}
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public sealed partial class HiredMiner : pb::IMessage<HiredMiner> {
  /// <summary>
  /// HireMinerResp also decodes its list entries through this parser, via the codec built on
  /// HiredMiner.Parser.
  /// </summary>
  private static readonly pb::MessageParser<HiredMiner> _parser = new pb::MessageParser<HiredMiner>(() => new HiredMiner());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<HiredMiner> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::Protocol.GsReflection.Descriptor.MessageTypes[50]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HiredMiner() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HiredMiner(HiredMiner other) : this() {
    minerId_ = other.minerId_;
    teamId_ = other.teamId_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HiredMiner Clone() {
    return new HiredMiner(this);
  }

  /// <summary>Field number for the "minerId" field.</summary>
  public const int MinerIdFieldNumber = 1;
  private int minerId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int MinerId {
    get { return minerId_; }
    set {
      minerId_ = value;
    }
  }

  /// <summary>Field number for the "teamId" field.</summary>
  public const int TeamIdFieldNumber = 2;
  private int teamId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int TeamId {
    get { return teamId_; }
    set {
      teamId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as HiredMiner);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(HiredMiner other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MinerId != other.MinerId) return false;
    if (TeamId != other.TeamId) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (MinerId != 0) hash ^= MinerId.GetHashCode();
    if (TeamId != 0) hash ^= TeamId.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An entry with both ids at 0 has no body bytes, yet inside HireMinerResp it is still written
    // as 1A 00 and keeps its place in the list.
    if (MinerId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(MinerId);
    }
    if (TeamId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TeamId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (MinerId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinerId);
    }
    if (TeamId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(HiredMiner other) {
    if (other == null) {
      return;
    }
    // Each id overwrites only when non-zero, so merging {MinerId 4, TeamId 0} into {MinerId 9,
    // TeamId 2} gives {4, 2}.
    if (other.MinerId != 0) {
      MinerId = other.MinerId;
    }
    if (other.TeamId != 0) {
      TeamId = other.TeamId;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // As in MinerUpgradeReq, a repeated tag lets the later value win, and unknown tags are
        // dropped.
        case 8: {
          MinerId = input.ReadInt32();
          break;
        }
        case 16: {
          TeamId = input.ReadInt32();
          break;
        }
      }
    }
  }

}
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public sealed partial class HireMinerResp : pb::IMessage<HireMinerResp> {
  private static readonly pb::MessageParser<HireMinerResp> _parser = new pb::MessageParser<HireMinerResp>(() => new HireMinerResp());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<HireMinerResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::Protocol.GsReflection.Descriptor.MessageTypes[51]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HireMinerResp() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HireMinerResp(HireMinerResp other) : this() {
    // The list is copied with its own Clone and Br through BaseResponse.Clone; DiamondCost is
    // copied by value.
    Br = other.br_ != null ? other.Br.Clone() : null;
    diamondCost_ = other.diamondCost_;
    hiredMiners_ = other.hiredMiners_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HireMinerResp Clone() {
    return new HireMinerResp(this);
  }

  /// <summary>Field number for the "br" field.</summary>
  public const int BrFieldNumber = 1;
  private global::Protocol.BaseResponse br_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.BaseResponse Br {
    get { return br_; }
    set {
      br_ = value;
    }
  }

  /// <summary>Field number for the "diamondCost" field.</summary>
  public const int DiamondCostFieldNumber = 2;
  /// <summary>
  /// A 64-bit signed value written as an int64 varint. A cost of 0 is not sent, and an absent field
  /// reads back as 0.
  /// </summary>
  private long diamondCost_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long DiamondCost {
    get { return diamondCost_; }
    set {
      diamondCost_ = value;
    }
  }

  /// <summary>Field number for the "hiredMiners" field.</summary>
  public const int HiredMinersFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with length-delimited wire type. Message elements are never packed, so each
  /// HiredMiner gets its own tag and length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::Protocol.HiredMiner> _repeated_hiredMiners_codec
      = pb::FieldCodec.ForMessage(26, global::Protocol.HiredMiner.Parser);
  private readonly pbc::RepeatedField<global::Protocol.HiredMiner> hiredMiners_ = new pbc::RepeatedField<global::Protocol.HiredMiner>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Protocol.HiredMiner> HiredMiners {
    get { return hiredMiners_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as HireMinerResp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(HireMinerResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Br, other.Br)) return false;
    if (DiamondCost != other.DiamondCost) return false;
    // Lists are compared element by element in order through HiredMiner.Equals, so the same miners
    // in a different order make unequal replies.
    if(!hiredMiners_.Equals(other.hiredMiners_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (br_ != null) hash ^= Br.GetHashCode();
    if (DiamondCost != 0L) hash ^= DiamondCost.GetHashCode();
    hash ^= hiredMiners_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (br_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Br);
    }
    if (DiamondCost != 0L) {
      output.WriteRawTag(16);
      // Costs up to 127 take one varint byte; a negative cost would take ten.
      output.WriteInt64(DiamondCost);
    }
    // Elements go out in list order, each as 1A, then its length, then its body.
    hiredMiners_.WriteTo(output, _repeated_hiredMiners_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (br_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
    }
    if (DiamondCost != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiamondCost);
    }
    // For each element, adds one tag byte plus the element's length-prefixed size.
    size += hiredMiners_.CalculateSize(_repeated_hiredMiners_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(HireMinerResp other) {
    if (other == null) {
      return;
    }
    if (other.br_ != null) {
      if (br_ == null) {
        br_ = new global::Protocol.BaseResponse();
      }
      Br.MergeFrom(other.Br);
    }
    // The same non-zero rule as the other scalars applies: merging a reply with DiamondCost 0
    // keeps the current cost.
    if (other.DiamondCost != 0L) {
      DiamondCost = other.DiamondCost;
    }
    // Entries are appended and never matched by MinerId, so merging two replies that both list
    // miner 4 leaves it in the list twice.
    hiredMiners_.Add(other.hiredMiners_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
          DiamondCost = input.ReadInt64();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 parses one HiredMiner through its Parser and appends it, so
          // entries keep the order in which they arrived.
          hiredMiners_.AddEntriesFrom(input, _repeated_hiredMiners_codec);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
