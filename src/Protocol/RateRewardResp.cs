/*
 * Reply that holds Br, a BaseResponse sub-message, and a Diamond count, converted to and from the
 * protobuf wire format. Diamond follows proto3 scalar rules: 0 is the default, so it is never
 * written, it is left out of the hash, and a 0 in the source of MergeFrom(RateRewardResp) leaves
 * the target's value alone. Br counts as absent when null, and when both sides hold one it is
 * merged into the existing instance rather than replaced.
 */
namespace Protocol {
    public sealed class RateRewardResp : Google.Protobuf.IMessage, Google.Protobuf.IMessage<RateRewardResp>, System.IEquatable<RateRewardResp>, Google.Protobuf.IDeepCloneable<RateRewardResp> {
        public const int BrFieldNumber = 1;
        /// <summary>
        /// Field 2 sent as a varint gives the tag (2 &lt;&lt; 3) | 0 = 16, the value that WriteTo
        /// and MergeFrom(CodedInputStream) use.
        /// </summary>
        public const int DiamondFieldNumber = 2;
        private static readonly Google.Protobuf.MessageParser<RateRewardResp> _parser;
        private BaseResponse br_;
        private int diamond_;
        private static System.Func<RateRewardResp> factory_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RateRewardResp() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RateRewardResp(RateRewardResp other) : this() {
            // Br goes through its own Clone when present and stays null otherwise; Diamond is an
            // int and is copied as a value.
            Br = other.br_ == null ? null : other.Br.Clone();
            diamond_ = other.diamond_;
        }
        /// <summary>
        /// Runs once before the type is first used; factory_ is still null here, so the parser is
        /// always built from the lambda that creates an empty instance.
        /// </summary>
        static RateRewardResp() {
            if (factory_ == null) {
                factory_ = () => {
                    return new RateRewardResp();
                };
            }
            _parser = new Google.Protobuf.MessageParser<RateRewardResp>(factory_);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<RateRewardResp> Parser {
            get { return _parser; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 77 selects this type's entry in GsReflection.Descriptor.MessageTypes.
            get { return GsReflection.Descriptor.MessageTypes[77]; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RateRewardResp Clone() {
            return new RateRewardResp(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public BaseResponse Br {
            get { return br_; }
            set {
                br_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Diamond {
            get { return diamond_; }
            set {
                diamond_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as RateRewardResp);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RateRewardResp other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Br, other.Br)) return false;
            // Plain integer comparison, so two messages that both hold 0 are equal even though
            // neither one writes the field.
            if (Diamond != other.Diamond) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (br_ != null) hash ^= Br.GetHashCode();
            // Leaving out 0 keeps the hash in step with Equals, because an unset Diamond and a
            // Diamond set to 0 are the same state.
            if (Diamond != 0) hash ^= Diamond.GetHashCode();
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
            if (Diamond != 0) {
                // Tag 16 is followed by Diamond as a varint; a negative value takes 10 bytes
                // because an int32 is sign-extended to 64 bits before encoding.
                output.WriteRawTag(16);
                output.WriteInt32(Diamond);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (br_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Br);
            }
            if (Diamond != 0) {
                // For Diamond = 100 this adds 1 tag byte plus 1 varint byte, giving 2; for 300 it
                // adds 1 + 2 = 3; for any negative value it adds 1 + 10 = 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Diamond);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RateRewardResp other) {
            if (other == null) {
                return;
            }
            if (other.br_ != null) {
                if (br_ == null) {
                    br_ = new BaseResponse();
                }
                Br.MergeFrom(other.Br);
            }
            // For example, if this Diamond is 5 and the other's is 0, it stays 5; if the other's
            // is 7, it becomes 7.
            if (other.Diamond != 0) {
                Diamond = other.Diamond;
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
                            br_ = new BaseResponse();
                        }
                        input.ReadMessage(br_);
                        break;
                    }
                    case 16: {
                        // If tag 16 appears more than once, the last value read wins.
                        Diamond = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
}
