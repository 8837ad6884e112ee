/*
 * Holds a request to upgrade one miner's quality, carried as a single int32 miner id in field 1.
 * An id of 0 counts as unset: it is not written, not hashed and not copied by MergeFrom(other), so
 * a message holding 0 serializes to zero bytes. The static Parser creates empty instances that
 * MergeFrom(CodedInputStream) fills. Clone copies the single value through the copy constructor.
 */
namespace Protocol {
    public sealed class UpgradeMinerQualityReq : Google.Protobuf.IMessage, Google.Protobuf.IMessage<UpgradeMinerQualityReq>, System.IEquatable<UpgradeMinerQualityReq>, Google.Protobuf.IDeepCloneable<UpgradeMinerQualityReq> {
        public const int MinerIdFieldNumber = 1;
        static readonly Google.Protobuf.MessageParser<UpgradeMinerQualityReq> _parser;
        int minerId_;
        static System.Func<UpgradeMinerQualityReq> _parserFactory;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpgradeMinerQualityReq() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpgradeMinerQualityReq(UpgradeMinerQualityReq other) : this() {
            minerId_ = other.minerId_;
        }
        static UpgradeMinerQualityReq() {
            if (_parserFactory == null) {
                _parserFactory = delegate () {
                    return new UpgradeMinerQualityReq();
                };
            }
            // The parser calls the factory for each message it builds, so every parse begins with
            // MinerId 0.
            _parser = new Google.Protobuf.MessageParser<UpgradeMinerQualityReq>(_parserFactory);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get {
                return Descriptor;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.MessageParser<UpgradeMinerQualityReq> Parser {
            get {
                return _parser;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get {
                // Entry 60 of the GsReflection descriptor's message list; the index must track
                // that list's order.
                return GsReflection.Descriptor.MessageTypes[60];
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpgradeMinerQualityReq Clone() {
            return new UpgradeMinerQualityReq(this);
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
        public override bool Equals(object other) {
            return Equals(other as UpgradeMinerQualityReq);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(UpgradeMinerQualityReq other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // Compares values only, so two separate request objects for the same miner id are
            // equal.
            if (MinerId != other.MinerId) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            int hash = 1;
            // With MinerId 0 the hash stays 1; with MinerId 7 it becomes 1 ^ 7 = 6.
            if (MinerId != 0) hash ^= MinerId.GetHashCode();
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (MinerId != 0) {
                // Tag 8 is field 1 with wire type 0 (varint), the same key that ReadTag yields in
                // the parse loop below.
                output.WriteRawTag(8);
                output.WriteInt32(MinerId);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if (MinerId != 0) {
                // MinerId 100 needs 1 tag byte plus 1 varint byte, 2 in all, and 200 needs 1 + 2 =
                // 3. Any negative value is sign-extended to 10 varint bytes, giving 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MinerId);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(UpgradeMinerQualityReq other) {
            if (other == null) {
                return;
            }
            // A 0 in other is taken as unset and leaves this MinerId unchanged.
            if (other.MinerId != 0) {
                MinerId = other.MinerId;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                // Fields this type does not know are skipped, so input carrying extra fields still
                // parses. A tag of 0 from ReadTag marks the end of input.
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    MinerId = input.ReadInt32();
                    break;
                }
                }
            }
        }
    }
}
