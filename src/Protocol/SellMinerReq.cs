/*
 * Serializes and parses a protobuf message whose only field, number 1, is a list of 32-bit miner
 * ids. Writing uses packed encoding through the static codec, and reading accepts both packed and
 * one-value-per-tag forms, appending each to the same list. The list field is readonly and only
 * the copy constructor assigns it, so callers change the ids through MinerIds rather than by
 * swapping in a new list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>批量矿机出售</summary>
  public sealed class SellMinerReq : pb::IMessage<SellMinerReq> {
    private static readonly pb::MessageParser<SellMinerReq> _parser = new pb::MessageParser<SellMinerReq>(() => new SellMinerReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellMinerReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellMinerReq(SellMinerReq other) : this() {
      // The list is cloned, so the new message's ids can be changed without touching the source.
      minerIds_ = other.minerIds_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SellMinerReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[56]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellMinerReq Clone() {
      return new SellMinerReq(this);
    }

    /// <summary>Field number for the "minerIds" field.</summary>
    public const int MinerIdsFieldNumber = 1;
    private static readonly pb::FieldCodec<int> _repeated_minerIds_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> minerIds_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// /// <param name="ids">传数据ID</param>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MinerIds {
      get { return minerIds_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SellMinerReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SellMinerReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element in order, so the same ids in a
      // different order are unequal.
      if(!minerIds_.Equals(other.minerIds_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is mixed in unconditionally, unlike scalar fields elsewhere, which are
      // skipped at their default.
      hash ^= minerIds_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing; e.g. ids [1, 2, 300] write tag 10, a length byte of 4, then
      // varints of 1, 1 and 2 bytes, six bytes in all.
      minerIds_.WriteTo(output, _repeated_minerIds_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += minerIds_.CalculateSize(_repeated_minerIds_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SellMinerReq other) {
      if (other == null) {
        return;
      }
      // Merging appends other's ids after the current ones; duplicates are kept.
      minerIds_.Add(other.minerIds_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10:
          // Tag 8 is field 1 as a single varint; accepting it as well as 10 lets this read lists
          // written unpacked.
          case 8: {
            minerIds_.AddEntriesFrom(input, _repeated_minerIds_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
