/*
 * Request with no fields. Every instance encodes to zero bytes, any two instances compare equal
 * and share the hash 1, and parsing through Parser skips whatever fields the input contains.
 */
namespace Protocol {
    public sealed class RateRewardReq : Google.Protobuf.IMessage, Google.Protobuf.IMessage<RateRewardReq>, System.IEquatable<RateRewardReq>, Google.Protobuf.IDeepCloneable<RateRewardReq> {
        private static readonly Google.Protobuf.MessageParser<RateRewardReq> _parser;
        private static System.Func<RateRewardReq> factory_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RateRewardReq() {
        }
        /// <summary>
        /// Clone uses this copy constructor; with no fields to copy, it only yields a new empty
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RateRewardReq(RateRewardReq other) : this() {
        }
        /// <summary>
        /// Runs once before the type is first used; factory_ is still null here, so the parser
        /// always wraps the lambda that creates an empty instance.
        /// </summary>
        static RateRewardReq() {
            if (factory_ == null) {
                factory_ = () => {
                    return new RateRewardReq();
                };
            }
            _parser = new Google.Protobuf.MessageParser<RateRewardReq>(factory_);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<RateRewardReq> Parser {
            get { return _parser; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 76 selects this type's entry in GsReflection.Descriptor.MessageTypes, which
            // ToString reads through IMessage.Descriptor.
            get { return GsReflection.Descriptor.MessageTypes[76]; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RateRewardReq Clone() {
            return new RateRewardReq(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as RateRewardReq);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RateRewardReq other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // With no fields to compare, any two non-null instances are equal.
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // Always 0, to match WriteTo, which writes nothing.
            int size = 0;
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RateRewardReq other) {
            // Null is ignored; any other source leaves this instance unchanged, because there is
            // no field to take from it.
            if (other == null) {
                return;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // The loop reads until ReadTag returns 0 at the end of the input, and every tag falls
            // to default and is skipped, so input that carries fields still parses into an empty
            // instance.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
