/*
 * Carries the reply to a rename request as a single optional BaseResponse in field 1; null means
 * the field is absent and nothing is written for it. The copy constructor behind Clone deep-copies
 * that nested message, while the Br setter stores whatever reference it is given. WriteTo,
 * CalculateSize and both MergeFrom overloads branch on br_ being null. The static Parser starts
 * each parse from an empty instance before MergeFrom(CodedInputStream) fills it.
 */
namespace Protocol {
    public sealed class RenameMinerResp : Google.Protobuf.IMessage, Google.Protobuf.IMessage<RenameMinerResp>, System.IEquatable<RenameMinerResp>, Google.Protobuf.IDeepCloneable<RenameMinerResp> {
        public const int BrFieldNumber = 1;
        static readonly Google.Protobuf.MessageParser<RenameMinerResp> _parser;
        BaseResponse br_;
        static System.Func<RenameMinerResp> _parserFactory;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RenameMinerResp() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RenameMinerResp(RenameMinerResp other) : this() {
            // Clones the nested BaseResponse so the copy and the source never share it; a null Br
            // stays null.
            Br = other.br_ != null ? other.Br.Clone() : null;
        }
        static RenameMinerResp() {
            if (_parserFactory == null) {
                _parserFactory = delegate () {
                    return new RenameMinerResp();
                };
            }
            _parser = new Google.Protobuf.MessageParser<RenameMinerResp>(_parserFactory);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get {
                return Descriptor;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.MessageParser<RenameMinerResp> Parser {
            get {
                return _parser;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get {
                // Picks entry 59 of the GsReflection descriptor's message list, which must match
                // this type's position there.
                return GsReflection.Descriptor.MessageTypes[59];
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RenameMinerResp Clone() {
            return new RenameMinerResp(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BaseResponse Br {
            get {
                return br_;
            }
            set {
                // Accepts null, which marks the field as unset. Unlike the copy constructor, this
                // keeps the caller's reference, so later edits to that object show through here.
                br_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as RenameMinerResp);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(RenameMinerResp other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals treats two nulls as equal and otherwise defers to BaseResponse.Equals,
            // so the comparison is by value.
            if (!object.Equals(Br, other.Br)) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            int hash = 1;
            if (br_ != null) hash ^= Br.GetHashCode();
            return hash;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (br_ != null) {
                // Tag 10 is field 1 with wire type 2. WriteMessage puts the nested message's
                // length before its bytes, and ComputeMessageSize counts that prefix in
                // CalculateSize.
                output.WriteRawTag(10);
                output.WriteMessage(Br);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if (br_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Br);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(RenameMinerResp other) {
            if (other == null) {
                return;
            }
            // Merges into the existing BaseResponse field by field rather than replacing it, and
            // creates an empty one first when this side has none.
            if (other.br_ != null) {
                if (br_ == null) {
                    br_ = new BaseResponse();
                }
                Br.MergeFrom(other.Br);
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
                    // If the field appears more than once on the wire, each occurrence merges into
                    // the same BaseResponse instead of replacing it.
                    if (br_ == null) {
                        br_ = new BaseResponse();
                    }
                    input.ReadMessage(br_);
                    break;
                }
                }
            }
        }
    }
}
