/*
 * Carries the reply to a quality upgrade: a BaseResponse in field 1 and a MinerData in field 2,
 * each optional and null when absent. Every operation treats the two nested messages the same way
 * and in field order. Clone deep-copies both, Equals and GetHashCode compare them by value, and
 * WriteTo and CalculateSize emit only the non-null ones. Both MergeFrom overloads merge into
 * existing instances rather than replacing them, and the static Parser supplies a fresh instance
 * for each parse.
 */
namespace Protocol {
    public sealed class UpgradeMinerQualityResp : Google.Protobuf.IMessage, Google.Protobuf.IMessage<UpgradeMinerQualityResp>, System.IEquatable<UpgradeMinerQualityResp>, Google.Protobuf.IDeepCloneable<UpgradeMinerQualityResp> {
        public const int BrFieldNumber = 1;
        public const int MinerFieldNumber = 2;
        static readonly Google.Protobuf.MessageParser<UpgradeMinerQualityResp> _parser;
        BaseResponse br_;
        MinerData miner_;
        static System.Func<UpgradeMinerQualityResp> _parserFactory;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpgradeMinerQualityResp() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpgradeMinerQualityResp(UpgradeMinerQualityResp other) : this() {
            // Each nested message is cloned so the copy owns its own objects; nulls stay null.
            Br = other.br_ != null ? other.Br.Clone() : null;
            Miner = other.miner_ != null ? other.Miner.Clone() : null;
        }
        static UpgradeMinerQualityResp() {
            if (_parserFactory == null) {
                _parserFactory = delegate () {
                    return new UpgradeMinerQualityResp();
                };
            }
            _parser = new Google.Protobuf.MessageParser<UpgradeMinerQualityResp>(_parserFactory);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get {
                return Descriptor;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.MessageParser<UpgradeMinerQualityResp> Parser {
            get {
                return _parser;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get {
                // Entry 61 of the GsReflection descriptor's message list.
                return GsReflection.Descriptor.MessageTypes[61];
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpgradeMinerQualityResp Clone() {
            return new UpgradeMinerQualityResp(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BaseResponse Br {
            get {
                return br_;
            }
            set {
                br_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MinerData Miner {
            get {
                return miner_;
            }
            set {
                // Null is allowed and marks the field as unset. The reference is stored as given,
                // not copied.
                miner_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as UpgradeMinerQualityResp);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(UpgradeMinerQualityResp other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Br, other.Br)) return false;
            // object.Equals counts two nulls as equal, so a reply with neither field set equals a
            // new empty one.
            if (!object.Equals(Miner, other.Miner)) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            int hash = 1;
            // Each present field XORs its hash into a start value of 1, so an empty reply hashes
            // to 1.
            if (br_ != null) hash ^= Br.GetHashCode();
            if (miner_ != null) hash ^= Miner.GetHashCode();
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (br_ != null) {
                output.WriteRawTag(10);
                // Br goes first with tag 10 (field 1, wire type 2), then Miner with tag 18 (field
                // 2, wire type 2), which keeps field-number order on the wire.
                output.WriteMessage(Br);
            }
            if (miner_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(Miner);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if (br_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Br);
            }
            if (miner_ != null) {
                // Each nested message costs one tag byte plus its length prefix and body. A
                // MinerData whose own CalculateSize is 20 adds 1 + 1 + 20 = 22.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Miner);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(UpgradeMinerQualityResp other) {
            if (other == null) {
                return;
            }
            if (other.br_ != null) {
                if (br_ == null) {
                    br_ = new BaseResponse();
                }
                Br.MergeFrom(other.Br);
            }
            // MinerData is merged field by field into the current object, which is created empty
            // if needed, so fields missing from other keep their values here.
            if (other.miner_ != null) {
                if (miner_ == null) {
                    miner_ = new MinerData();
                }
                Miner.MergeFrom(other.Miner);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                default:
                    input.SkipLastField();
                    break;
                case 10: {
                    if (br_ == null) {
                        br_ = new BaseResponse();
                    }
                    input.ReadMessage(br_);
                    break;
                }
                case 18: {
                    // A repeated field 2 on the wire merges into the same MinerData, just as the
                    // case above does for BaseResponse.
                    if (miner_ == null) {
                        miner_ = new MinerData();
                    }
                    input.ReadMessage(miner_);
                    break;
                }
                }
            }
        }
    }
}
