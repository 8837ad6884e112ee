/*
 * Asks the server to take a miner off a team, naming both by a 32-bit id. Both fields are plain
 * ints where 0 counts as unset. WriteTo, CalculateSize, MergeFrom(other) and GetHashCode all skip
 * a zero value. A request with both ids at 0 therefore encodes to no bytes, and a receiver reads 0
 * for each field. Parsing through Parser runs MergeFrom(CodedInputStream), which sets each field
 * as its tag arrives.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;


#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  public sealed class RemoveMinerFromTeamReq : pb::IMessage<RemoveMinerFromTeamReq> {
    private static readonly pb::MessageParser<RemoveMinerFromTeamReq> _parser = new pb::MessageParser<RemoveMinerFromTeamReq>(() => new RemoveMinerFromTeamReq());
    public const int MinerIdFieldNumber = 1;
    private int minerId_;
    public const int TeamIdFieldNumber = 2;
    private int teamId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveMinerFromTeamReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveMinerFromTeamReq(RemoveMinerFromTeamReq other) : this() {
      // This is a plain value copy, because there is no nested message to clone.
      minerId_ = other.minerId_;
      teamId_ = other.teamId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RemoveMinerFromTeamReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 64 in the GsReflection descriptor's message list; it must stay matched to that
      // list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[64]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RemoveMinerFromTeamReq Clone() {
      return new RemoveMinerFromTeamReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MinerId {
      get { return minerId_; }
      set {
        minerId_ = value;
      }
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
      return Equals(other as RemoveMinerFromTeamReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RemoveMinerFromTeamReq other) {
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
      // Each nonzero id is XORed into a starting value of 1. Equal ids cancel out: MinerId 5 and
      // TeamId 5 give 1^5^5 = 1, the same hash as an empty request, although Equals still tells
      // the two apart.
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
      if (MinerId != 0) {
        // Tag 8 is field 1 as a varint, (1 << 3) | 0, and tag 16 below is field 2, (2 << 3) | 0. A
        // negative id is written as a 10-byte varint.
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
        // This is one tag byte plus the varint length. For example, MinerId 5 takes 1 + 1 = 2
        // bytes and MinerId 300 takes 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinerId);
      }
      if (TeamId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RemoveMinerFromTeamReq other) {
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so merging in a request whose TeamId is 0 leaves this
      // request's TeamId as it was.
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
          case 8: {
            // If field 1 occurs more than once in the input, the last value read wins.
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

}
