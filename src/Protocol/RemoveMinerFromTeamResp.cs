/*
 * Holds the server's reply to removing a miner from a team, which carries only an optional nested
 * BaseResponse. A reply with no Br writes nothing and sizes to 0. Reading and merging both create
 * Br lazily and fold incoming data into it. Copies made by Clone own a separate BaseResponse, so
 * changing one never touches the other.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;


#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  public sealed class RemoveMinerFromTeamResp : pb::IMessage<RemoveMinerFromTeamResp> {
    /// <summary>
    /// One shared parser; each parse starts from a new empty reply made by this factory.
    /// </summary>
    private static readonly pb::MessageParser<RemoveMinerFromTeamResp> _parser = new pb::MessageParser<RemoveMinerFromTeamResp>(() => new RemoveMinerFromTeamResp());
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveMinerFromTeamResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveMinerFromTeamResp(RemoveMinerFromTeamResp other) : this() {
      // Deep-copies Br through its own Clone, so the two replies never share a nested object.
      Br = other.br_ != null ? other.Br.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RemoveMinerFromTeamResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Selects entry 65 of the GsReflection descriptor's message list, which must stay matched to
      // this type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[65]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveMinerFromTeamResp Clone() {
      return new RemoveMinerFromTeamResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RemoveMinerFromTeamResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RemoveMinerFromTeamResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null Br values as equal and one null against one set value as
      // unequal, with no separate null check needed.
      if (!object.Equals(Br, other.Br)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 marks field 1 as length-delimited; the nested message follows with its byte
        // length first.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // This counts one byte for the tag plus the prefixed length and body of Br; a null Br adds
        // nothing.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RemoveMinerFromTeamResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // A missing Br is made empty first so the merge fills it; a present Br keeps fields that
        // other.Br does not set.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag gives 0 at the end of input; any tag other than 10 is skipped
      // with its data.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              // The nested block is read into the existing or newly made Br, so several field-1
              // blocks merge together.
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
