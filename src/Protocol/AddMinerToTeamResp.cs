/*
 * Holds the server's reply to adding a miner to a team, which carries only an optional nested
 * BaseResponse. The shared parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream). WriteTo and CalculateSize both follow the rule that a null Br puts
 * nothing on the wire, so an empty reply encodes to zero bytes. Clone and the copy constructor
 * deep-copy the nested message, and merging combines nested fields instead of swapping whole
 * objects.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;


#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  public sealed class AddMinerToTeamResp : pb::IMessage<AddMinerToTeamResp> {
    /// <summary>
    /// One parser is shared by all callers; its factory hands out a fresh empty reply for each
    /// parse to fill.
    /// </summary>
    private static readonly pb::MessageParser<AddMinerToTeamResp> _parser = new pb::MessageParser<AddMinerToTeamResp>(() => new AddMinerToTeamResp());
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AddMinerToTeamResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AddMinerToTeamResp(AddMinerToTeamResp other) : this() {
      // Cloning Br keeps the copy and the source from sharing one nested object; a null Br stays
      // null.
      Br = other.br_ != null ? other.Br.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<AddMinerToTeamResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type's entry by position in the GsReflection descriptor's message list, so
      // the index must stay matched to that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AddMinerToTeamResp Clone() {
      return new AddMinerToTeamResp(this);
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
      return Equals(other as AddMinerToTeamResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(AddMinerToTeamResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Br, other.Br)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and folds in Br only when it is set, so two empty replies hash alike,
      // which agrees with Equals.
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
        // Tag 10 is field 1 with the length-delimited wire type, (1 << 3) | 2; WriteMessage then
        // writes the length followed by the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // The 1 is the single tag byte; ComputeMessageSize adds the length prefix and the nested
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(AddMinerToTeamResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // Br is created on demand so other.Br can merge into it; an existing Br keeps any values
        // that other.Br leaves unset.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; unknown tags are skipped
      // instead of failing the parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            // ReadMessage merges into the Br already present, so if field 1 appears twice the
            // second block adds to the first instead of replacing it.
            input.ReadMessage(br_);
            break;
          }
        }
      }
    }

  }

}
