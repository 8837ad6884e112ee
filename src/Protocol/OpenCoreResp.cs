/*
 * Holds a reply made of three optional sub-messages and converts it to and from the protobuf wire
 * format: Br holds a BaseResponse, CoreData holds a CoreData, and PieceItem holds an ItemInfo. A
 * null field means absent, so WriteTo and CalculateSize skip it, Equals and GetHashCode ignore it,
 * and both MergeFrom overloads create an empty instance before merging into it. The static Parser
 * builds instances with factory_ and then fills them through MergeFrom(CodedInputStream).
 * CalculateSize has to give exactly the byte count that WriteTo emits.
 */
namespace Protocol {
    public sealed class OpenCoreResp : Google.Protobuf.IMessage, Google.Protobuf.IMessage<OpenCoreResp>, System.IEquatable<OpenCoreResp>, Google.Protobuf.IDeepCloneable<OpenCoreResp> {
        /// <summary>
        /// A field number forms the upper bits of its wire tag, so field 1 sent as a
        /// length-delimited message gives the tag (1 &lt;&lt; 3) | 2 = 10, field 2 gives 18 and
        /// field 3 gives 26.
        /// </summary>
        public const int BrFieldNumber = 1;
        public const int CoreDataFieldNumber = 2;
        public const int PieceItemFieldNumber = 3;
        private static readonly Google.Protobuf.MessageParser<OpenCoreResp> _parser;
        private BaseResponse br_;
        private CoreData coreData_;
        private ItemInfo pieceItem_;
        private static System.Func<OpenCoreResp> factory_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public OpenCoreResp() {
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public OpenCoreResp(OpenCoreResp other) : this() {
            Br = other.br_ == null ? null : other.Br.Clone();
            this.CoreData = other.coreData_ == null ? null : other.CoreData.Clone();
            PieceItem = other.pieceItem_ == null ? null : other.PieceItem.Clone();
        }
        /// <summary>
        /// Runs once before the type is first used; factory_ has no other assignment, so it is
        /// still null here and the parser always wraps the lambda below.
        /// </summary>
        static OpenCoreResp() {
            if (factory_ == null) {
                factory_ = () => {
                    return new OpenCoreResp();
                };
            }
            _parser = new Google.Protobuf.MessageParser<OpenCoreResp>(factory_);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<OpenCoreResp> Parser {
            get { return _parser; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 75 selects this type's entry in GsReflection.Descriptor.MessageTypes; ToString
            // reaches it through IMessage.Descriptor when JsonFormatter formats the message.
            get { return GsReflection.Descriptor.MessageTypes[75]; }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public OpenCoreResp Clone() {
            return new OpenCoreResp(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public BaseResponse Br {
            // The setter stores the reference as given, with no null check, so assigning null
            // removes the field from the encoded output.
            get { return br_; }
            set {
                br_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CoreData CoreData {
            get { return coreData_; }
            set {
                coreData_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ItemInfo PieceItem {
            get { return pieceItem_; }
            set {
                pieceItem_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as OpenCoreResp);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(OpenCoreResp other) {
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals returns true when both sides are null, false when only one is, and
            // otherwise defers to the sub-message's own Equals.
            if (!object.Equals(Br, other.Br)) return false;
            if (!object.Equals(this.CoreData, other.CoreData)) return false;
            if (!object.Equals(PieceItem, other.PieceItem)) return false;
            return true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // The hash starts at 1 and XORs in only the present fields, so two messages that
            // Equals calls equal get the same hash; an empty message hashes to 1.
            int hash = 1;
            if (br_ != null) hash ^= Br.GetHashCode();
            if (coreData_ != null) hash ^= this.CoreData.GetHashCode();
            if (pieceItem_ != null) hash ^= PieceItem.GetHashCode();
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
            if (coreData_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(this.CoreData);
            }
            if (pieceItem_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(PieceItem);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (br_ != null) {
                // The 1 is the single tag byte, since field numbers up to 15 fit in one byte, and
                // ComputeMessageSize adds the length prefix; a Br that encodes to 5 bytes
                // therefore adds 1 + (1 + 5) = 7.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Br);
            }
            if (coreData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.CoreData);
            }
            if (pieceItem_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PieceItem);
            }
            return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(OpenCoreResp other) {
            if (other == null) {
                return;
            }
            // A present sub-message is merged into the existing one field by field rather than
            // replacing it; when this side has none, an empty instance is created first to give
            // the merge a target.
            if (other.br_ != null) {
                if (br_ == null) {
                    br_ = new BaseResponse();
                }
                Br.MergeFrom(other.Br);
            }
            if (other.coreData_ != null) {
                if (coreData_ == null) {
                    coreData_ = new CoreData();
                }
                this.CoreData.MergeFrom(other.CoreData);
            }
            if (other.pieceItem_ != null) {
                if (pieceItem_ == null) {
                    pieceItem_ = new ItemInfo();
                }
                PieceItem.MergeFrom(other.PieceItem);
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in
            // any order.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Any tag not listed here is skipped, including a known field number sent
                        // with a different wire type, so input that carries extra fields still
                        // parses.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // When tag 10 appears a second time, its data is merged into the same br_
                        // instead of replacing it, following the protobuf rule for repeated
                        // embedded messages.
                        if (br_ == null) {
                            br_ = new BaseResponse();
                        }
                        input.ReadMessage(br_);
                        break;
                    }
                    case 18: {
                        if (coreData_ == null) {
                            coreData_ = new CoreData();
                        }
                        input.ReadMessage(coreData_);
                        break;
                    }
                    case 26: {
                        if (pieceItem_ == null) {
                            pieceItem_ = new ItemInfo();
                        }
                        input.ReadMessage(pieceItem_);
                        break;
                    }
                }
            }
        }
    }
}
