/*
 * Serializes and parses a protobuf message with a nested BaseResponse (field 1), a 64-bit Diamond
 * (field 2), a 32-bit MinerId (field 3) and a packed list of 32-bit stuff ids (field 4). WriteTo
 * emits fields in field-number order and skips each one at its default value, and CalculateSize
 * mirrors those tests so its count equals the bytes written. Reading goes through the static
 * Parser or MergeFrom(CodedInputStream), which overwrites scalars, merges into the nested message
 * and appends list entries. Clone deep-copies all four fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>矿机升星返回</summary>
  public sealed class UpgradeMinerStarResp : pb::IMessage<UpgradeMinerStarResp> {
    private static readonly pb::MessageParser<UpgradeMinerStarResp> _parser = new pb::MessageParser<UpgradeMinerStarResp>(() => new UpgradeMinerStarResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpgradeMinerStarResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpgradeMinerStarResp(UpgradeMinerStarResp other) : this() {
      // Br is cloned when set, so edits to the copy's nested message do not reach the source.
      Br = other.br_ != null ? other.Br.Clone() : null;
      diamond_ = other.diamond_;
      minerId_ = other.minerId_;
      stuffIds_ = other.stuffIds_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpgradeMinerStarResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 55 has to match this message's position in the shared descriptor's message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpgradeMinerStarResp Clone() {
      return new UpgradeMinerStarResp(this);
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

    /// <summary>Field number for the "minerId" field.</summary>
    public const int MinerIdFieldNumber = 3;
    private int minerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinerId {
      get { return minerId_; }
      set {
        minerId_ = value;
      }
    }

    /// <summary>Field number for the "stuffIds" field.</summary>
    public const int StuffIdsFieldNumber = 4;
    private static readonly pb::FieldCodec<int> _repeated_stuffIds_codec
        = pb::FieldCodec.ForInt32(34);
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
      return Equals(other as UpgradeMinerStarResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpgradeMinerStarResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals covers a null on either side before the nested message's own Equals is used.
      if (!object.Equals(Br, other.Br)) return false;
      if (Diamond != other.Diamond) return false;
      if (MinerId != other.MinerId) return false;
      if(!stuffIds_.Equals(other.stuffIds_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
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
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (Diamond != 0L) {
        // Tag 16 is (2 << 3) | 0; a zero Diamond is not written, so readers see it the same as
        // absent.
        output.WriteRawTag(16);
        output.WriteInt64(Diamond);
      }
      if (MinerId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MinerId);
      }
      // Written last, so the packed run with tag 34, (4 << 3) | 2, follows the scalars; an empty
      // list emits no bytes.
      stuffIds_.WriteTo(output, _repeated_stuffIds_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (Diamond != 0L) {
        // The 1 is the tag byte; e.g. Diamond 300 is a two-byte varint, giving 1 + 2 = 3, and
        // Diamond 1 gives 2.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      if (MinerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinerId);
      }
      // E.g. stuff ids [3, 7] add a tag byte, a length byte and two one-byte varints, 4 bytes in
      // all.
      size += stuffIds_.CalculateSize(_repeated_stuffIds_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpgradeMinerStarResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        // Merges other's Br into this one rather than replacing it, creating an empty one first
        // when needed.
        Br.MergeFrom(other.Br);
      }
      // A zero Diamond or MinerId in other counts as unset and leaves the current value in place.
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      if (other.MinerId != 0) {
        MinerId = other.MinerId;
      }
      stuffIds_.Add(other.stuffIds_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and dropped, as this class has no store for them.
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            // A repeated field 1 merges into the existing br_ instead of replacing it.
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            Diamond = input.ReadInt64();
            break;
          }
          case 24: {
            MinerId = input.ReadInt32();
            break;
          }
          case 34:
          // Tag 32 is a single unpacked varint and 34 a packed run; AddEntriesFrom handles both
          // and appends.
          case 32: {
            stuffIds_.AddEntriesFrom(input, _repeated_stuffIds_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
