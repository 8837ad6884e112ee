/*
 * Reply that holds Br, a BaseResponse sub-message, and NextValidTime, a 64-bit value, converted to
 * and from the protobuf wire format. NextValidTime follows proto3 scalar rules: 0 is the default,
 * so it is not written, not hashed, and not copied over by MergeFrom(ShareRewardInfoResp). Br
 * counts as absent when null, and when both sides hold one it is merged into the existing instance
 * rather than replaced. Parser builds an instance with factory_ and then fills it through
 * MergeFrom(CodedInputStream).
 */
namespace Protocol {
    public sealed class ShareRewardInfoResp : Google.Protobuf.IMessage, Google.Protobuf.IMessage<ShareRewardInfoResp>, System.IEquatable<ShareRewardInfoResp>, Google.Protobuf.IDeepCloneable<ShareRewardInfoResp> {
        public const int BrFieldNumber = 1;
        /// <summary>
        /// Field 2 sent as a varint gives the tag (2 &lt;&lt; 3) | 0 = 16.
        /// </summary>
        public const int NextValidTimeFieldNumber = 2;
        private static readonly Google.Protobuf.MessageParser<ShareRewardInfoResp> _parser;
        private BaseResponse br_;
        private long nextValidTime_;
        private static System.Func<ShareRewardInfoResp> factory_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardInfoResp() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardInfoResp(ShareRewardInfoResp other) : this() {
            // Br goes through its own Clone when present and stays null otherwise; the long is
            // copied as a value.
            Br = other.br_ == null ? null : other.Br.Clone();
            nextValidTime_ = other.nextValidTime_;
        }
        /// <summary>
        /// Runs once before the type is first used; factory_ is still null here, so the parser
        /// always wraps the lambda that creates an empty instance.
        /// </summary>
        static ShareRewardInfoResp() {
            if (factory_ == null) {
                factory_ = () => {
                    return new ShareRewardInfoResp();
                };
            }
            _parser = new Google.Protobuf.MessageParser<ShareRewardInfoResp>(factory_);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ShareRewardInfoResp> Parser {
            get { return _parser; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 79 selects this type's entry in GsReflection.Descriptor.MessageTypes.
            get { return GsReflection.Descriptor.MessageTypes[79]; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardInfoResp Clone() {
            return new ShareRewardInfoResp(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public BaseResponse Br {
            get { return br_; }
            set {
                br_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long NextValidTime {
            get { return nextValidTime_; }
            set {
                nextValidTime_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ShareRewardInfoResp);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ShareRewardInfoResp other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Br, other.Br)) return false;
            // A direct comparison of the longs; an unset value and an explicit 0 are the same
            // state and compare equal.
            if (NextValidTime != other.NextValidTime) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (br_ != null) hash ^= Br.GetHashCode();
            // Leaving out 0 keeps the hash consistent with Equals; a nonzero value XORs in
            // long.GetHashCode, which folds the 64 bits into 32.
            if (NextValidTime != 0L) hash ^= NextValidTime.GetHashCode();
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (br_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Br);
            }
            if (NextValidTime != 0L) {
                output.WriteRawTag(16);
                // Tag 16 is followed by the value as an int64 varint; negative values always take
                // 10 bytes.
                output.WriteInt64(NextValidTime);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (br_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Br);
            }
            if (NextValidTime != 0L) {
                // For NextValidTime = 1,000,000 the varint needs 3 bytes, because the value lies
                // between 2^14 and 2^21, so 1 + 3 = 4 is added; for a negative value 1 + 10 = 11
                // is added.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NextValidTime);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ShareRewardInfoResp other) {
            if (other == null) {
                return;
            }
            if (other.br_ != null) {
                if (br_ == null) {
                    br_ = new BaseResponse();
                }
                Br.MergeFrom(other.Br);
            }
            // A 0 in the source leaves this value unchanged; any other value overwrites it.
            if (other.NextValidTime != 0L) {
                NextValidTime = other.NextValidTime;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        if (br_ == null) {
                            // A repeated tag 10 merges into the same br_ rather than replacing it.
                            br_ = new BaseResponse();
                        }
                        input.ReadMessage(br_);
                        break;
                    }
                    case 16: {
                        // If tag 16 appears more than once, the last value read is kept.
                        NextValidTime = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }
}
