/*
 * Holds the server's reply to a team switch: an optional nested BaseResponse plus the id of the
 * team now active. Br follows message rules, meaning it is written only when set, cloned deeply
 * and merged field by field. ActiveTeamId follows scalar rules, meaning 0 is neither written nor
 * allowed to overwrite in a merge. A reply with both fields unset is empty on the wire. Parsing
 * goes through Parser into MergeFrom(CodedInputStream), which handles field 1 as a nested message
 * and field 2 as a varint.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;


#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  public sealed class SwitchTeamResp : pb::IMessage<SwitchTeamResp> {
    private static readonly pb::MessageParser<SwitchTeamResp> _parser = new pb::MessageParser<SwitchTeamResp>(() => new SwitchTeamResp());
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    public const int ActiveTeamIdFieldNumber = 2;
    private int activeTeamId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchTeamResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchTeamResp(SwitchTeamResp other) : this() {
      // Br gets its own cloned BaseResponse, while the id is a plain value copy.
      Br = other.br_ != null ? other.Br.Clone() : null;
      activeTeamId_ = other.activeTeamId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SwitchTeamResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 67 in the GsReflection descriptor's message list; it must stay matched to this type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[67]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchTeamResp Clone() {
      return new SwitchTeamResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ActiveTeamId {
      get { return activeTeamId_; }
      set {
        activeTeamId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SwitchTeamResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SwitchTeamResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Br, other.Br)) return false;
      // Both fields must match, and a null Br equals only another null Br.
      if (ActiveTeamId != other.ActiveTeamId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      // A zero id is left out of the hash, in the same way the writer and the merge skip it, so an
      // unset id and an id of 0 hash alike.
      if (ActiveTeamId != 0) hash ^= ActiveTeamId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Field 1 is written first under tag 10 (length-delimited), then field 2 under tag 16, (2
        // << 3) | 0, as a varint.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (ActiveTeamId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActiveTeamId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // Each present field costs one tag byte plus its body. For example, an empty Br plus
        // ActiveTeamId 7 gives (1 + 1) + (1 + 1) = 4 bytes, because an empty nested message still
        // has a one-byte length of 0.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (ActiveTeamId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActiveTeamId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SwitchTeamResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // Br is created if missing so that other's nested fields merge into it instead of
        // replacing the whole object.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // An id of 0 in other keeps the current ActiveTeamId.
      if (other.ActiveTeamId != 0) {
        ActiveTeamId = other.ActiveTeamId;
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
            // The nested bytes are merged into Br, which is created first when it is absent.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            // The last field-2 value in the input wins.
            ActiveTeamId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
