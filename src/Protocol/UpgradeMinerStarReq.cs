/*
 * Serializes and parses a protobuf message pairing one 32-bit MinerId (field 1) with a list of
 * 32-bit stuff ids (field 2). WriteTo and CalculateSize apply the same default test, skipping a
 * zero MinerId, and the list always goes through its packed codec, which writes nothing when
 * empty. MergeFrom from a stream reads tags until the input ends, overwriting MinerId and
 * appending list entries. MergeFrom from another message does the same but keeps the current
 * MinerId when the other's is zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>矿机升星</summary>
  public sealed class UpgradeMinerStarReq : pb::IMessage<UpgradeMinerStarReq> {
    private static readonly pb::MessageParser<UpgradeMinerStarReq> _parser = new pb::MessageParser<UpgradeMinerStarReq>(() => new UpgradeMinerStarReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpgradeMinerStarReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpgradeMinerStarReq(UpgradeMinerStarReq other) : this() {
      minerId_ = other.minerId_;
      // The list is cloned so the copy and the source keep separate stuff id lists; MinerId is an
      // int and is copied by value.
      stuffIds_ = other.stuffIds_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpgradeMinerStarReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 54 has to match this message's position in the shared descriptor's message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpgradeMinerStarReq Clone() {
      return new UpgradeMinerStarReq(this);
    }

    /// <summary>Field number for the "minerId" field.</summary>
    public const int MinerIdFieldNumber = 1;
    private int minerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinerId {
      get { return minerId_; }
      set {
        minerId_ = value;
      }
    }

    /// <summary>Field number for the "stuffIds" field.</summary>
    public const int StuffIdsFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_stuffIds_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> stuffIds_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// /// <param name="stuffId">消耗材料列表</param>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> StuffIds {
      get { return stuffIds_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpgradeMinerStarReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpgradeMinerStarReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared first, so a differing MinerId returns before the list is walked.
      if (MinerId != other.MinerId) return false;
      if(!stuffIds_.Equals(other.stuffIds_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero MinerId adds nothing to the hash, matching WriteTo, which also skips it.
      if (MinerId != 0) hash ^= MinerId.GetHashCode();
      hash ^= stuffIds_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MinerId != 0) {
        // Tag 8 is (1 << 3) | 0, field 1 as a varint; e.g. MinerId 5 goes out as the two bytes
        // 0x08 0x05.
        output.WriteRawTag(8);
        output.WriteInt32(MinerId);
      }
      stuffIds_.WriteTo(output, _repeated_stuffIds_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MinerId != 0) {
        // A negative MinerId is sign-extended to ten varint bytes, so this adds 11 for any value
        // below zero.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinerId);
      }
      size += stuffIds_.CalculateSize(_repeated_stuffIds_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpgradeMinerStarReq other) {
      if (other == null) {
        return;
      }
      if (other.MinerId != 0) {
        MinerId = other.MinerId;
      }
      // Other's stuff ids are appended after the current ones, not substituted; duplicates stay.
      stuffIds_.Add(other.stuffIds_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MinerId = input.ReadInt32();
            break;
          }
          case 18:
          // Tag 16 is field 2 as a single varint and tag 18 its packed form; both feed
          // AddEntriesFrom, which reads one value or a whole packed run.
          case 16: {
            stuffIds_.AddEntriesFrom(input, _repeated_stuffIds_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
