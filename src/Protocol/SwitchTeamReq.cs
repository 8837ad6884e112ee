/*
 * Asks the server to make a given team the active one, sending a single 32-bit team id. A TeamId
 * of 0 is treated as unset everywhere: it is not written, adds no size, does not overwrite during
 * a merge and is left out of the hash. A receiver therefore cannot tell an explicit 0 from an
 * absent field.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;


#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  public sealed class SwitchTeamReq : pb::IMessage<SwitchTeamReq> {
    private static readonly pb::MessageParser<SwitchTeamReq> _parser = new pb::MessageParser<SwitchTeamReq>(() => new SwitchTeamReq());
    public const int TeamIdFieldNumber = 1;
    private int teamId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchTeamReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchTeamReq(SwitchTeamReq other) : this() {
      // This is a plain int copy, because there is nothing nested to clone.
      teamId_ = other.teamId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SwitchTeamReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 66 of the GsReflection descriptor's message list; this position must stay matched to
      // the type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SwitchTeamReq Clone() {
      return new SwitchTeamReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TeamId {
      get { return teamId_; }
      set {
        teamId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SwitchTeamReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SwitchTeamReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TeamId != other.TeamId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // With a single field, the hash is 1 for TeamId 0 and 1 ^ TeamId otherwise, e.g. 1 ^ 4 = 5.
      if (TeamId != 0) hash ^= TeamId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TeamId != 0) {
        // Tag 8 is field 1 with the varint wire type; a negative TeamId would take 10 bytes.
        output.WriteRawTag(8);
        output.WriteInt32(TeamId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (TeamId != 0) {
        // One tag byte plus the varint bytes: TeamId 3 gives 2 bytes and TeamId 200 gives 3 bytes,
        // because 200 needs two varint groups of seven bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SwitchTeamReq other) {
      if (other == null) {
        return;
      }
      // A zero in other leaves this request's TeamId as it was.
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
          case 8: {
            // A repeated field 1 in the input overwrites the earlier value, so the last one read
            // wins.
            TeamId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
