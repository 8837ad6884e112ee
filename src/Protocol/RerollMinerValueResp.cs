/*
 * Serializes and parses a protobuf message with three fields: a nested BaseResponse as field 1, a
 * nested MinerData as field 2 and a 64-bit Cost as field 3. WriteTo emits a field only when it
 * differs from its default (null or zero), and CalculateSize applies the same tests so its byte
 * count matches what WriteTo writes. The static Parser builds empty instances that
 * MergeFrom(CodedInputStream) fills tag by tag. Clone and the copy constructor give deep copies,
 * so nested messages are not shared between instances.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>洗词条返回</summary>
  public sealed class RerollMinerValueResp : pb::IMessage<RerollMinerValueResp> {
    private static readonly pb::MessageParser<RerollMinerValueResp> _parser = new pb::MessageParser<RerollMinerValueResp>(() => new RerollMinerValueResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RerollMinerValueResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RerollMinerValueResp(RerollMinerValueResp other) : this() {
      // Nested messages are cloned, so later edits to either copy's Br or MinerData do not reach
      // the other; a null source field stays null.
      Br = other.br_ != null ? other.Br.Clone() : null;
      minerData_ = other.minerData_ != null ? other.minerData_.Clone() : null;
      cost_ = other.cost_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RerollMinerValueResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the type up by position in the shared file descriptor, so 53 has to match where this
      // message sits in that descriptor's message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[53]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RerollMinerValueResp Clone() {
      return new RerollMinerValueResp(this);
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

    /// <summary>Field number for the "minerData" field.</summary>
    public const int MinerDataFieldNumber = 2;
    private global::Protocol.MinerData minerData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.MinerData MinerData {
      get { return minerData_; }
      set {
        minerData_ = value;
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 3;
    private long cost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Cost {
      get { return cost_; }
      set {
        cost_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RerollMinerValueResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RerollMinerValueResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set message as unequal;
      // otherwise it uses the nested message's own Equals.
      if (!object.Equals(Br, other.Br)) return false;
      if (!object.Equals(MinerData, other.MinerData)) return false;
      if (Cost != other.Cost) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      if (minerData_ != null) hash ^= MinerData.GetHashCode();
      if (Cost != 0L) hash ^= Cost.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 is (1 << 3) | 2, field 1 with the length-delimited wire type; WriteMessage then
        // writes the nested size before the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (minerData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MinerData);
      }
      if (Cost != 0L) {
        // Tag 24 is (3 << 3) | 0, field 3 as a varint; a Cost of 0 is never written, so a reader
        // cannot tell zero from absent.
        output.WriteRawTag(24);
        output.WriteInt64(Cost);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (minerData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinerData);
      }
      if (Cost != 0L) {
        // The 1 is the single tag byte; e.g. Cost 300 is a two-byte varint, so this adds 1 + 2 =
        // 3, while any negative Cost takes ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Cost);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RerollMinerValueResp other) {
      if (other == null) {
        return;
      }
      // Nested messages are merged rather than replaced, creating an empty target first when this
      // side has none.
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
      // A zero Cost in other counts as unset and does not overwrite a nonzero Cost here.
      if (other.Cost != 0L) {
        Cost = other.Cost;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number arriving with an unexpected wire type,
            // are skipped and dropped, since this class has no store for them.
            input.SkipLastField();
            break;
          case 10: {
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
            Cost = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
