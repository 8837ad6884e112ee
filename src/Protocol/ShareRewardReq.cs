/*
 * Request with no fields. It encodes to an empty byte sequence, any two instances are equal with
 * the hash 1, and MergeFrom skips every field it reads, so parsing always yields an empty
 * instance.
 */
namespace Protocol {
    public sealed class ShareRewardReq : Google.Protobuf.IMessage, Google.Protobuf.IMessage<ShareRewardReq>, System.IEquatable<ShareRewardReq>, Google.Protobuf.IDeepCloneable<ShareRewardReq> {
        private static readonly Google.Protobuf.MessageParser<ShareRewardReq> _parser;
        private static System.Func<ShareRewardReq> factory_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardReq() {
        }
        /// <summary>
        /// Clone goes through this copy constructor, which only creates a new empty instance
        /// because there is nothing to copy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardReq(ShareRewardReq other) : this() {
        }
        /// <summary>
        /// Runs once before the type is first used; factory_ is still null at this point, so the
        /// parser is always built from the lambda that creates an empty instance.
        /// </summary>
        static ShareRewardReq() {
            if (factory_ == null) {
                factory_ = () => {
                    return new ShareRewardReq();
                };
            }
            _parser = new Google.Protobuf.MessageParser<ShareRewardReq>(factory_);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ShareRewardReq> Parser {
            get { return _parser; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 80 selects this type's entry in GsReflection.Descriptor.MessageTypes, which
            // ToString reads through IMessage.Descriptor.
            get { return GsReflection.Descriptor.MessageTypes[80]; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ShareRewardReq Clone() {
            return new ShareRewardReq(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ShareRewardReq);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ShareRewardReq other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // There are no fields to compare, so any two non-null instances count as equal.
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
            // Always 0, matching WriteTo, which emits no bytes.
            int size = 0;
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ShareRewardReq other) {
            // Null returns early; a non-null source also changes nothing, because this type has no
            // fields.
            if (other == null) {
                return;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // The loop ends when ReadTag returns 0 at the end of the input; every tag reaches
            // default and SkipLastField moves past its value, so input that carries fields still
            // parses.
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
