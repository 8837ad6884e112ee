/*
 * Holds a request to rename a miner: an int32 miner id in field 1 and a new name string in field
 * 2. Zero and the empty string mean unset and are never written. Callers set MinerId and NewName,
 * then call WriteTo, which sends only the non-default fields; CalculateSize predicts the same byte
 * count. The static Parser builds a fresh instance and fills it through
 * MergeFrom(CodedInputStream). Clone, Equals and GetHashCode all work field by field, so two
 * requests with equal ids and names are interchangeable.
 */
namespace Protocol {
    public sealed class RenameMinerReq : Google.Protobuf.IMessage, Google.Protobuf.IMessage<RenameMinerReq>, System.IEquatable<RenameMinerReq>, Google.Protobuf.IDeepCloneable<RenameMinerReq> {
        public const int MinerIdFieldNumber = 1;
        public const int NewNameFieldNumber = 2;
        static readonly Google.Protobuf.MessageParser<RenameMinerReq> _parser;
        int minerId_;
        static System.Func<RenameMinerReq> _parserFactory;
        /// <summary>
        /// Starts as the empty string, and the NewName setter rejects null, so every Length check
        /// below can read it without a null test.
        /// </summary>
        string newName_ = string.Empty;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RenameMinerReq() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RenameMinerReq(RenameMinerReq other) : this() {
            minerId_ = other.minerId_;
            newName_ = other.newName_;
        }
        /// <summary>
        /// Runs once before first use. The parser keeps the factory and calls it for each parse, so
        /// every parsed message starts from default values before MergeFrom fills it.
        /// </summary>
        static RenameMinerReq() {
            if (_parserFactory == null) {
                _parserFactory = delegate () {
                    return new RenameMinerReq();
                };
            }
            _parser = new Google.Protobuf.MessageParser<RenameMinerReq>(_parserFactory);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get {
                return Descriptor;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.MessageParser<RenameMinerReq> Parser {
            get {
                return _parser;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get {
                // Index 58 picks this type from the GsReflection descriptor's message list and
                // must stay in step with that list's order.
                return GsReflection.Descriptor.MessageTypes[58];
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RenameMinerReq Clone() {
            return new RenameMinerReq(this);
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
        public string NewName {
            get {
                return newName_;
            }
            set {
                // CheckNotNull throws on null, so clearing the name means assigning string.Empty
                // instead.
                newName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as RenameMinerReq);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(RenameMinerReq other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            if (MinerId != other.MinerId) return false;
            if (NewName != other.NewName) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            int hash = 1;
            // Default fields are left out, so a message with MinerId 0 and an empty name hashes to
            // 1. With MinerId 5 only, the hash is 1 ^ 5 = 4, since int.GetHashCode returns the
            // value itself.
            if (MinerId != 0) hash ^= MinerId.GetHashCode();
            if (NewName.Length != 0) hash ^= NewName.GetHashCode();
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (MinerId != 0) {
                // Tag 8 is field 1 shifted left by three with wire type 0 (varint). Tag 18 below
                // is field 2 with wire type 2 (length-delimited).
                output.WriteRawTag(8);
                output.WriteInt32(MinerId);
            }
            if (NewName.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(NewName);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if (MinerId != 0) {
                // One tag byte plus the varint: MinerId 300 costs 1 + 2 = 3 bytes and a negative
                // id costs 1 + 10 = 11. A NewName of "abc" costs 1 tag + 1 length + 3 = 5.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MinerId);
            }
            if (NewName.Length != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(NewName);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(RenameMinerReq other) {
            if (other == null) {
                return;
            }
            // Only non-default values overwrite, so merging can never reset a field to 0 or to an
            // empty name.
            if (other.MinerId != 0) {
                MinerId = other.MinerId;
            }
            if (other.NewName.Length != 0) {
                NewName = other.NewName;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. A field seen twice
            // keeps its last value, and unknown tags are skipped rather than failing the parse.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    MinerId = input.ReadInt32();
                    break;
                }
                case 18: {
                    NewName = input.ReadString();
                    break;
                }
                }
            }
        }
    }
}
