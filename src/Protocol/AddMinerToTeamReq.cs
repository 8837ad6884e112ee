/*
 * Holds a request to put a miner into a team as two int32 values: the miner id in field 1 and the
 * team id in field 2. Both follow the rule that 0 means unset, so WriteTo, CalculateSize,
 * GetHashCode and MergeFrom(other) all skip zeros. The static Parser builds empty instances that
 * MergeFrom(CodedInputStream) fills from the wire. Clone copies both values through the copy
 * constructor.
 */
namespace Protocol {
    public sealed class AddMinerToTeamReq : Google.Protobuf.IMessage, Google.Protobuf.IMessage<AddMinerToTeamReq>, System.IEquatable<AddMinerToTeamReq>, Google.Protobuf.IDeepCloneable<AddMinerToTeamReq> {
        public const int MinerIdFieldNumber = 1;
        public const int TeamIdFieldNumber = 2;
        static readonly Google.Protobuf.MessageParser<AddMinerToTeamReq> _parser;
        int minerId_;
        int teamId_;
        static System.Func<AddMinerToTeamReq> _parserFactory;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AddMinerToTeamReq() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AddMinerToTeamReq(AddMinerToTeamReq other) : this() {
            minerId_ = other.minerId_;
            teamId_ = other.teamId_;
        }
        static AddMinerToTeamReq() {
            if (_parserFactory == null) {
                _parserFactory = delegate () {
                    return new AddMinerToTeamReq();
                };
            }
            // Set once when the type is first used, so every parse starts from a request with both
            // ids at 0.
            _parser = new Google.Protobuf.MessageParser<AddMinerToTeamReq>(_parserFactory);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get {
                return Descriptor;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.MessageParser<AddMinerToTeamReq> Parser {
            get {
                return _parser;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get {
                // Entry 62 of the GsReflection descriptor's message list.
                return GsReflection.Descriptor.MessageTypes[62];
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AddMinerToTeamReq Clone() {
            return new AddMinerToTeamReq(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MinerId {
            get {
                return minerId_;
            }
            set {
                minerId_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TeamId {
            get {
                return teamId_;
            }
            set {
                teamId_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as AddMinerToTeamReq);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(AddMinerToTeamReq other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            if (MinerId != other.MinerId) return false;
            // Both ids must match, so a request with the two ids swapped is not equal.
            if (TeamId != other.TeamId) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            int hash = 1;
            if (MinerId != 0) hash ^= MinerId.GetHashCode();
            // XOR ignores order, so MinerId 3 with TeamId 5 and MinerId 5 with TeamId 3 both hash
            // to 1 ^ 3 ^ 5 = 7. Equals still tells them apart.
            if (TeamId != 0) hash ^= TeamId.GetHashCode();
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (MinerId != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(MinerId);
            }
            if (TeamId != 0) {
                // Tag 16 is field 2 with wire type 0 (varint), written after tag 8 for field 1.
                output.WriteRawTag(16);
                output.WriteInt32(TeamId);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if (MinerId != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MinerId);
            }
            if (TeamId != 0) {
                // Each id costs one tag byte plus its varint. MinerId 10 and TeamId 1000 give (1 +
                // 1) + (1 + 2) = 5 bytes, matching what WriteTo emits.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TeamId);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(AddMinerToTeamReq other) {
            if (other == null) {
                return;
            }
            if (other.MinerId != 0) {
                MinerId = other.MinerId;
            }
            // Each id is merged on its own, so an other with only TeamId set replaces only TeamId
            // and leaves this MinerId as it was.
            if (other.TeamId != 0) {
                TeamId = other.TeamId;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                default:
                    // Unknown tags are skipped, and ReadTag returning 0 at the end of input stops
                    // the loop. A repeated id keeps its last value.
                    input.SkipLastField();
                    break;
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
}
