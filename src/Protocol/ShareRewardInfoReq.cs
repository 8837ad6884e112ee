/*
 * Request with no fields. WriteTo emits nothing and CalculateSize returns 0, every pair of
 * instances compares equal and hashes to 1, and parsing reads through the input while discarding
 * every field, leaving an empty instance.
 */
namespace Protocol {
    public sealed class ShareRewardInfoReq : Google.Protobuf.IMessage, Google.Protobuf.IMessage<ShareRewardInfoReq>, System.IEquatable<ShareRewardInfoReq>, Google.Protobuf.IDeepCloneable<ShareRewardInfoReq> {
        private static readonly Google.Protobuf.MessageParser<ShareRewardInfoReq> _parser;
        private static System.Func<ShareRewardInfoReq> factory_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardInfoReq() {
        }
        /// <summary>
        /// Clone relies on this copy constructor, which has nothing to copy and so returns a new
        /// empty instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardInfoReq(ShareRewardInfoReq other) : this() {
        }
        /// <summary>
        /// Runs once before the type is first used; factory_ starts null and is assigned only here,
        /// so the check always passes and the parser wraps the lambda below.
        /// </summary>
        static ShareRewardInfoReq() {
            if (factory_ == null) {
                factory_ = () => {
                    return new ShareRewardInfoReq();
                };
            }
            _parser = new Google.Protobuf.MessageParser<ShareRewardInfoReq>(factory_);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ShareRewardInfoReq> Parser {
            get { return _parser; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 78 selects this type's entry in GsReflection.Descriptor.MessageTypes, used by
            // JsonFormatter when ToString formats the message.
            get { return GsReflection.Descriptor.MessageTypes[78]; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardInfoReq Clone() {
            return new ShareRewardInfoReq(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ShareRewardInfoReq);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ShareRewardInfoReq other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // Having no fields, two non-null instances can never differ.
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
            // Always 0, in step with WriteTo, which writes no bytes.
            int size = 0;
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ShareRewardInfoReq other) {
            // A null source returns early; a non-null one changes nothing, since there are no
            // fields to merge.
            if (other == null) {
                return;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input; until then each tag goes to default and
            // SkipLastField steps over its value, so extra fields in the input do not stop
            // parsing.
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
