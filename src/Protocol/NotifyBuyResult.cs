/*
 * Defines a Google.Protobuf message that reports the result of a purchase. It carries a response
 * header, an order id, product and pay type codes, a GM flag, a result type enum, and at most one
 * attached sub-message out of ten kinds. The attachment is a oneof held in two fields, attach_ for
 * the value and attachCase_ for which member is set, and the two always change together through
 * the member setters or ClearAttach. WriteTo writes only non-default fields, and CalculateSize
 * must give exactly the byte count WriteTo produces. MergeFrom(CodedInputStream) reads the same
 * tags back, while Clone and MergeFrom(NotifyBuyResult) copy or overlay another instance.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Protocol {
    /// <summary>
    /// Implementing IMessage lets the Google.Protobuf runtime parse, write, size and merge this
    /// type. Being sealed keeps the hand-written equality and serialization logic from being
    /// bypassed by a subclass.
    /// </summary>
    public sealed class NotifyBuyResult : pb::IMessage<NotifyBuyResult> {
        /// <summary>
        /// The parser's factory creates an empty instance and then merges the input into it, so
        /// parsing starts from all-default fields and no attachment.
        /// </summary>
        private static readonly pb::MessageParser<NotifyBuyResult> _parser = new pb::MessageParser<NotifyBuyResult>(() => new NotifyBuyResult());
        public static pb::MessageParser<NotifyBuyResult> Parser { get { return _parser; } }

        /// <summary>
        /// Returns the descriptor at position 88 in the GsReflection file descriptor's message
        /// list. The index is positional, so it must match this message's place in that list.
        /// </summary>
        public static pbr::MessageDescriptor Descriptor {
            get { return GsReflection.Descriptor.MessageTypes[88]; }
        }

        /// <summary>
        /// Explicit interface implementation that forwards the instance-level descriptor to the
        /// static one, so reflection and JSON formatting see the same descriptor.
        /// </summary>
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        public NotifyBuyResult() {
        }

        /// <summary>
        /// Builds a deep copy. Br and the active attachment are cloned rather than shared, and the
        /// scalar fields are copied by value. Setting the attachment through its property also sets
        /// attachCase_, so the copy reports the same case as the source.
        /// </summary>
        public NotifyBuyResult(NotifyBuyResult other) : this() {
            // A null Br stays null, so a copied message without a header also writes no header.
            Br = other.br_ != null ? other.Br.Clone() : null;
            orderId_ = other.orderId_;
            productType_ = other.productType_;
            payType_ = other.payType_;
            isGm_ = other.isGm_;
            type_ = other.type_;
            // Only the active member is cloned. When the source case is None, no branch matches
            // and the copy keeps its default empty attachment.
            switch (other.AttachCase) {
                case AttachOneofCase.BuyDiamondResult:
                    BuyDiamondResult = other.BuyDiamondResult.Clone();
                    break;
                case AttachOneofCase.BuyCoreResult:
                    BuyCoreResult = other.BuyCoreResult.Clone();
                    break;
                case AttachOneofCase.BossReliveResp:
                    BossReliveResp = other.BossReliveResp.Clone();
                    break;
                case AttachOneofCase.OfflineRewardResp:
                    OfflineRewardResp = other.OfflineRewardResp.Clone();
                    break;
                case AttachOneofCase.UpgradeMinerStarResp:
                    UpgradeMinerStarResp = other.UpgradeMinerStarResp.Clone();
                    break;
                case AttachOneofCase.OpenChestResp:
                    OpenChestResp = other.OpenChestResp.Clone();
                    break;
                case AttachOneofCase.HireMinerResp:
                    HireMinerResp = other.HireMinerResp.Clone();
                    break;
                case AttachOneofCase.BuyDeathResult:
                    BuyDeathResult = other.BuyDeathResult.Clone();
                    break;
                case AttachOneofCase.BuyGitBagResult:
                    BuyGitBagResult = other.BuyGitBagResult.Clone();
                    break;
                case AttachOneofCase.BuyBuffItemResult:
                    BuyBuffItemResult = other.BuyBuffItemResult.Clone();
                    break;
            }
        }

        /// <summary>
        /// Delegates to the copy constructor, so the clone shares no mutable sub-message with this
        /// instance.
        /// </summary>
        public NotifyBuyResult Clone() {
            return new NotifyBuyResult(this);
        }

        /// <summary>
        /// The setter stores any value without validation, including numeric values that have no
        /// named enum member.
        /// </summary>
        public Protocol.NotifyBuyResultType Type {
            get { return type_; }
            set {
                type_ = value;
            }
        }

        /// <summary>
        /// Holds whichever oneof member is set, typed as object. Its runtime type must match
        /// attachCase_, because each getter casts attach_ to the type implied by the case.
        /// </summary>
        private object attach_;
        /// <summary>Enum of possible cases for the "attach" oneof.</summary>
        public enum AttachOneofCase {
            None = 0,
            BuyDiamondResult = 5,
            BuyCoreResult = 6,
            BossReliveResp = 7,
            OfflineRewardResp = 8,
            UpgradeMinerStarResp = 9,
            OpenChestResp = 10,
            HireMinerResp = 11,
            BuyDeathResult = 12,
            BuyGitBagResult = 13,
            BuyBuffItemResult = 16,
        }
        /// <summary>
        /// Starts at None, so a new message has no attachment and every attachment getter returns
        /// null.
        /// </summary>
        private AttachOneofCase attachCase_ = AttachOneofCase.None;

        /// <summary>
        /// Field 15 is sent as a varint, giving wire tag 15*8+0 = 120, which is what WriteTo writes
        /// and MergeFrom matches.
        /// </summary>
        public const int TypeFieldNumber = 15;
        /// <summary>
        /// Zero is the default. WriteTo skips this field while it is zero, and
        /// MergeFrom(NotifyBuyResult) never copies a zero over an existing value.
        /// </summary>
        private Protocol.NotifyBuyResultType type_ = 0;

        public const int IsGmFieldNumber = 14;
        /// <summary>
        /// Field 14. False counts as absent, so it is serialized only when true.
        /// </summary>
        private bool isGm_;
        public bool IsGm {
            get { return isGm_; }
            set {
                isGm_ = value;
            }
        }

        /// <summary>Field number for the "br" field.</summary>
        public const int BrFieldNumber = 1;

        /// <summary>
        ///应答数据
        /// </summary>

        private global::Protocol.BaseResponse br_;
        /// <summary>
        ///应答数据
        /// </summary>

        public global::Protocol.BaseResponse Br {
            // May return null. No empty instance is created on read, so callers must check for
            // null before using the header.
            get { return br_; }
            set {
                // Setting null removes the header from the serialized output, because WriteTo and
                // CalculateSize only include Br when br_ is non-null.
                br_ = value;
            }
        }

        /// <summary>Field number for the "order_id" field.</summary>
        public const int OrderIdFieldNumber = 2;

        /// <summary>
        /// Signed 64-bit field 2. Zero means unset, so an order id of 0 cannot be distinguished
        /// from a missing one on the wire.
        /// </summary>
        private long orderId_;
        /// <summary>
        ///支付中心订单id
        /// </summary>

        public long OrderId {
            get { return orderId_; }
            set {
                orderId_ = value;
            }
        }

        /// <summary>Field number for the "product_type" field.</summary>
        public const int ProductTypeFieldNumber = 3;

        /// <summary>
        /// Unsigned field 3, varint-encoded. Zero is treated as unset.
        /// </summary>
        private uint productType_;
        /// <summary>
        ///商品类型
        /// </summary>

        public uint ProductType {
            get { return productType_; }
            set {
                productType_ = value;
            }
        }

        /// <summary>Field number for the "pay_type" field.</summary>
        public const int PayTypeFieldNumber = 4;

        /// <summary>
        /// Unsigned field 4, varint-encoded. Zero is treated as unset.
        /// </summary>
        private uint payType_;
        /// <summary>
        ///付款渠道
        /// </summary>

        public uint PayType {
            get { return payType_; }
            set {
                payType_ = value;
            }
        }

        /// <summary>Field number for the "buy_diamond_result" field.</summary>
        public const int BuyDiamondResultFieldNumber = 5;
        /// <summary>
        ///钻石购买返回额外信息
        /// </summary>

        public global::Protocol.BuyDiamondResult BuyDiamondResult {
            // Returns null rather than throwing when another member, or none, is active. Reading
            // the wrong member is therefore indistinguishable from reading an unset one.
            get { return attachCase_ == AttachOneofCase.BuyDiamondResult ? (global::Protocol.BuyDiamondResult) attach_ : null; }
            set {
                attach_ = value;
                // Assigning null clears the whole oneof, not only this member. Setting
                // BuyDiamondResult to null while BuyCoreResult is active sets the case to None and
                // drops the BuyCoreResult value.
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.BuyDiamondResult;
            }
        }

        /// <summary>Field number for the "buy_core_result" field.</summary>
        public const int BuyCoreResultFieldNumber = 6;
        /// <summary>
        ///核心购买
        /// </summary>

        public global::Protocol.BuyCoreResult BuyCoreResult {
            // Same pattern as BuyDiamondResult: the value is returned only while attachCase_
            // equals BuyCoreResult.
            get { return attachCase_ == AttachOneofCase.BuyCoreResult ? (global::Protocol.BuyCoreResult) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.BuyCoreResult;
            }
        }

        /// <summary>Field number for the "boss_relive_resp" field.</summary>
        public const int BossReliveRespFieldNumber = 7;
        /// <summary>
        ///boss复活
        /// </summary>

        public global::Protocol.BossReliveResp BossReliveResp {
            // Returns the BossReliveResp value only while that case is active, otherwise null.
            get { return attachCase_ == AttachOneofCase.BossReliveResp ? (global::Protocol.BossReliveResp) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.BossReliveResp;
            }
        }

        /// <summary>Field number for the "offline_reward_resp" field.</summary>
        public const int OfflineRewardRespFieldNumber = 8;
        /// <summary>
        ///离线收益
        /// </summary>

        public global::Protocol.OfflineRewardResp OfflineRewardResp {
            // Returns the OfflineRewardResp value only while that case is active, otherwise null.
            get { return attachCase_ == AttachOneofCase.OfflineRewardResp ? (global::Protocol.OfflineRewardResp) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.OfflineRewardResp;
            }
        }

        /// <summary>Field number for the "upgrade_miner_star_resp" field.</summary>
        public const int UpgradeMinerStarRespFieldNumber = 9;
        /// <summary>
        ///矿工升星
        /// </summary>

        public global::Protocol.UpgradeMinerStarResp UpgradeMinerStarResp {
            // Returns the UpgradeMinerStarResp value only while that case is active, otherwise
            // null.
            get { return attachCase_ == AttachOneofCase.UpgradeMinerStarResp ? (global::Protocol.UpgradeMinerStarResp) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.UpgradeMinerStarResp;
            }
        }

        /// <summary>Field number for the "open_chest_resp" field.</summary>
        public const int OpenChestRespFieldNumber = 10;
        /// <summary>
        ///购买宝箱
        /// </summary>

        public global::Protocol.OpenChestResp OpenChestResp {
            // Returns the OpenChestResp value only while that case is active, otherwise null.
            get { return attachCase_ == AttachOneofCase.OpenChestResp ? (global::Protocol.OpenChestResp) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.OpenChestResp;
            }
        }

        /// <summary>Field number for the "hire_miner_resp" field.</summary>
        public const int HireMinerRespFieldNumber = 11;
        /// <summary>
        ///雇用矿工
        /// </summary>

        public global::Protocol.HireMinerResp HireMinerResp {
            // Returns the HireMinerResp value only while that case is active, otherwise null.
            get { return attachCase_ == AttachOneofCase.HireMinerResp ? (global::Protocol.HireMinerResp) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.HireMinerResp;
            }
        }

        /// <summary>Field number for the "buy_death_result" field.</summary>
        public const int BuyDeathResultFieldNumber = 12;
        /// <summary>
        ///购买死亡挑战
        /// </summary>

        public global::Protocol.BuyDeathResult BuyDeathResult {
            // Returns the BuyDeathResult value only while that case is active, otherwise null.
            get { return attachCase_ == AttachOneofCase.BuyDeathResult ? (global::Protocol.BuyDeathResult) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.BuyDeathResult;
            }
        }

        /// <summary>Field number for the "buy_git_bag_result" field.</summary>
        public const int BuyGitBagResultFieldNumber = 13;
        /// <summary>
        ///购买礼包
        /// </summary>

        public global::Protocol.BuyGiftBagResult BuyGitBagResult {
            // The property and case are named BuyGitBagResult, but the stored value has type
            // BuyGiftBagResult, and the cast here must name that type.
            get { return attachCase_ == AttachOneofCase.BuyGitBagResult ? (global::Protocol.BuyGiftBagResult) attach_ : null; }
            set {
                attach_ = value;
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.BuyGitBagResult;
            }
        }

        /// <summary>Field number for the "buy_buff_item_result" field.</summary>
        public const int BuyBuffItemResultFieldNumber = 16;

        /// <summary>
        /// Field 16 is the only field whose tag needs two bytes on the wire, which WriteTo,
        /// CalculateSize and MergeFrom each account for separately.
        /// </summary>
        public Protocol.BuyBuffItemResult BuyBuffItemResult {
            get { return attachCase_ == AttachOneofCase.BuyBuffItemResult ? (global::Protocol.BuyBuffItemResult)attach_ : null; }
            set {
                attach_ = value;
                // Assigning any non-null value replaces whichever member was active before,
                // because attach_ and attachCase_ are simply overwritten.
                attachCase_ = value == null ? AttachOneofCase.None : AttachOneofCase.BuyBuffItemResult;
            }
        }

        /// <summary>
        /// Read-only, so the case can only change through a member setter or ClearAttach, which
        /// keeps it consistent with attach_.
        /// </summary>
        public AttachOneofCase AttachCase {
            get { return attachCase_; }
        }

        /// <summary>
        /// Resets both halves of the oneof together. Afterwards every member getter returns null
        /// and nothing from the oneof is serialized.
        /// </summary>
        public void ClearAttach() {
            attachCase_ = AttachOneofCase.None;
            attach_ = null;
        }
        /// <summary>
        /// The 'as' cast yields null for objects of any other type, and the typed overload returns
        /// false for null.
        /// </summary>
        public override bool Equals(object other) {
            return Equals(other as NotifyBuyResult);
        }
        /// <summary>
        /// Compares field by field, and sub-messages through their own Equals. Inactive oneof
        /// getters return null, so messages with different active members differ in at least one
        /// getter. The final AttachCase check still covers two messages whose cases differ while
        /// their getters compare equal.
        /// </summary>
        public bool Equals(NotifyBuyResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Br, other.Br)) return false;
            if (OrderId != other.OrderId) return false;
            if (ProductType != other.ProductType) return false;
            if (PayType != other.PayType) return false;
            if (!object.Equals(BuyDiamondResult, other.BuyDiamondResult)) return false;
            if (!object.Equals(BuyCoreResult, other.BuyCoreResult)) return false;
            if (!object.Equals(BossReliveResp, other.BossReliveResp)) return false;
            if (!object.Equals(OfflineRewardResp, other.OfflineRewardResp)) return false;
            if (!object.Equals(UpgradeMinerStarResp, other.UpgradeMinerStarResp)) return false;
            if (!object.Equals(OpenChestResp, other.OpenChestResp)) return false;
            if (!object.Equals(HireMinerResp, other.HireMinerResp)) return false;
            if (!object.Equals(BuyDeathResult, other.BuyDeathResult)) return false;
            if (!object.Equals(BuyGitBagResult, other.BuyGitBagResult)) return false;
            if (!object.Equals(BuyBuffItemResult, other.BuyBuffItemResult)) return false;
            if (IsGm != other.IsGm) return false;
            if (Type != other.Type) return false;
            if (AttachCase != other.AttachCase) return false;
            return true;
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each non-default field, then the case number. With
        /// only OrderId = 5 set, long 5 hashes to 5, giving 1 ^ 5 = 4, and XOR with case None (0)
        /// leaves 4.
        /// </summary>
        public override int GetHashCode() {
            int hash = 1;
            if (br_ != null) hash ^= Br.GetHashCode();
            if (OrderId != 0L) hash ^= OrderId.GetHashCode();
            if (ProductType != 0) hash ^= ProductType.GetHashCode();
            if (PayType != 0) hash ^= PayType.GetHashCode();
            // Only the active member can match, so at most one of these ten lines contributes a
            // hash.
            if (attachCase_ == AttachOneofCase.BuyDiamondResult) hash ^= BuyDiamondResult.GetHashCode();
            if (attachCase_ == AttachOneofCase.BuyCoreResult) hash ^= BuyCoreResult.GetHashCode();
            if (attachCase_ == AttachOneofCase.BossReliveResp) hash ^= BossReliveResp.GetHashCode();
            if (attachCase_ == AttachOneofCase.OfflineRewardResp) hash ^= OfflineRewardResp.GetHashCode();
            if (attachCase_ == AttachOneofCase.UpgradeMinerStarResp) hash ^= UpgradeMinerStarResp.GetHashCode();
            if (attachCase_ == AttachOneofCase.OpenChestResp) hash ^= OpenChestResp.GetHashCode();
            if (attachCase_ == AttachOneofCase.HireMinerResp) hash ^= HireMinerResp.GetHashCode();
            if (attachCase_ == AttachOneofCase.BuyDeathResult) hash ^= BuyDeathResult.GetHashCode();
            if (attachCase_ == AttachOneofCase.BuyGitBagResult) hash ^= BuyGitBagResult.GetHashCode();
            if (attachCase_ == AttachOneofCase.BuyBuffItemResult) hash ^= BuyBuffItemResult.GetHashCode();
            if (IsGm != false) hash ^= IsGm.GetHashCode();
            if (Type != 0) hash ^= Type.GetHashCode();
            // Mixing in the case number separates messages whose attached values hash alike but
            // sit in different oneof members.
            hash ^= (int) attachCase_;
            return hash;
        }
        /// <summary>
        /// Produces a JSON rendering for logs and debugging through the library's diagnostic
        /// formatter, not a wire encoding.
        /// </summary>
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }
        /// <summary>
        /// Writes fields in ascending field-number order, each preceded by its tag, computed as
        /// field number times 8 plus wire type. For example, Br is field 1, length-delimited (type
        /// 2): 1*8+2 = 10. Default values are skipped, so an all-default message writes nothing.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (br_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Br);
            }
            // Tag 16 = 2*8+0, a varint. A zero order id is never written.
            if (OrderId != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(OrderId);
            }
            if (ProductType != 0) {
                output.WriteRawTag(24);
                output.WriteUInt32(ProductType);
            }
            if (PayType != 0) {
                output.WriteRawTag(32);
                output.WriteUInt32(PayType);
            }
            // Tag 42 = 5*8+2. The oneof checks are independent ifs, but attachCase_ holds one
            // value, so at most one member is written.
            if (attachCase_ == AttachOneofCase.BuyDiamondResult) {
                output.WriteRawTag(42);
                output.WriteMessage(BuyDiamondResult);
            }
            if (attachCase_ == AttachOneofCase.BuyCoreResult) {
                output.WriteRawTag(50);
                output.WriteMessage(BuyCoreResult);
            }
            if (attachCase_ == AttachOneofCase.BossReliveResp) {
                output.WriteRawTag(58);
                output.WriteMessage(BossReliveResp);
            }
            if (attachCase_ == AttachOneofCase.OfflineRewardResp) {
                output.WriteRawTag(66);
                output.WriteMessage(OfflineRewardResp);
            }
            if (attachCase_ == AttachOneofCase.UpgradeMinerStarResp) {
                output.WriteRawTag(74);
                output.WriteMessage(UpgradeMinerStarResp);
            }
            if (attachCase_ == AttachOneofCase.OpenChestResp) {
                output.WriteRawTag(82);
                output.WriteMessage(OpenChestResp);
            }
            if (attachCase_ == AttachOneofCase.HireMinerResp) {
                output.WriteRawTag(90);
                output.WriteMessage(HireMinerResp);
            }
            if (attachCase_ == AttachOneofCase.BuyDeathResult) {
                output.WriteRawTag(98);
                output.WriteMessage(BuyDeathResult);
            }
            if (attachCase_ == AttachOneofCase.BuyGitBagResult) {
                output.WriteRawTag(106);
                output.WriteMessage(BuyGitBagResult);
            }
            // Tag 112 = 14*8+0. Only true is written, because false is the default.
            if (IsGm != false) {
                output.WriteRawTag(112);
                output.WriteBool(IsGm);
            }
            // Tag 120 = 15*8+0. The enum is written as its underlying int varint.
            if (Type != 0) {
                output.WriteRawTag(120);
                output.WriteEnum((int) Type);
            }
            if (attachCase_ == AttachOneofCase.BuyBuffItemResult) {
                // Field 16 gives tag 16*8+2 = 130, which exceeds 127 and needs a two-byte varint.
                // The first byte holds the low seven bits (2) with the continuation bit set, 128+2
                // = 130, and the second byte is 130 >> 7 = 1.
                output.WriteRawTag(130, 1);
                output.WriteMessage(BuyBuffItemResult);
            }
        }

        /// <summary>
        /// Must add up to exactly what WriteTo emits, because the library uses it to size buffers
        /// and length prefixes. Each field counts one tag byte plus its encoded value, and
        /// ComputeMessageSize already includes the sub-message's length prefix.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (br_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
            }
            if (OrderId != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
            }
            if (ProductType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProductType);
            }
            if (PayType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PayType);
            }
            if (attachCase_ == AttachOneofCase.BuyDiamondResult) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuyDiamondResult);
            }
            if (attachCase_ == AttachOneofCase.BuyCoreResult) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuyCoreResult);
            }
            if (attachCase_ == AttachOneofCase.BossReliveResp) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BossReliveResp);
            }
            if (attachCase_ == AttachOneofCase.OfflineRewardResp) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(OfflineRewardResp);
            }
            if (attachCase_ == AttachOneofCase.UpgradeMinerStarResp) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpgradeMinerStarResp);
            }
            if (attachCase_ == AttachOneofCase.OpenChestResp) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(OpenChestResp);
            }
            if (attachCase_ == AttachOneofCase.HireMinerResp) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(HireMinerResp);
            }
            if (attachCase_ == AttachOneofCase.BuyDeathResult) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuyDeathResult);
            }
            if (attachCase_ == AttachOneofCase.BuyGitBagResult) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuyGitBagResult);
            }
            if (attachCase_ == AttachOneofCase.BuyBuffItemResult) {
                // Two bytes for the tag, matching the 130, 1 pair written in WriteTo.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(BuyBuffItemResult);
            }
            if (IsGm != false) {
                // One byte for tag 112 plus one byte for the value, since true encodes as the
                // single varint byte 1.
                size += 1 + 1;
            }
            if (Type != 0) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
            }
            return size;
        }

        /// <summary>
        /// Overlays another message onto this one. A null argument is ignored. Scalars are copied
        /// only when the other side's value is non-default, so a zero or false there never clears a
        /// value here.
        /// </summary>
        public void MergeFrom(NotifyBuyResult other) {
            if (other == null) {
                return;
            }
            // The header is merged recursively rather than replaced. An empty header is created
            // first when this side has none, so fields set only here survive.
            if (other.br_ != null) {
                if (br_ == null) {
                    br_ = new global::Protocol.BaseResponse();
                }
                Br.MergeFrom(other.Br);
            }
            if (other.OrderId != 0L) {
                OrderId = other.OrderId;
            }
            if (other.ProductType != 0) {
                ProductType = other.ProductType;
            }
            if (other.PayType != 0) {
                PayType = other.PayType;
            }
            if (other.IsGm != false) {
                IsGm = other.IsGm;
            }
            if (other.Type != 0) {
                Type = other.Type;
            }
            // Assigns the other message's active member by reference, replacing whatever member
            // this message had. The same sub-message instance is then held by both messages. When
            // the other case is None, this message's attachment is left untouched.
            switch (other.AttachCase) {
                case AttachOneofCase.BuyDiamondResult:
                    BuyDiamondResult = other.BuyDiamondResult;
                    break;
                case AttachOneofCase.BuyCoreResult:
                    BuyCoreResult = other.BuyCoreResult;
                    break;
                case AttachOneofCase.BossReliveResp:
                    BossReliveResp = other.BossReliveResp;
                    break;
                case AttachOneofCase.OfflineRewardResp:
                    OfflineRewardResp = other.OfflineRewardResp;
                    break;
                case AttachOneofCase.UpgradeMinerStarResp:
                    UpgradeMinerStarResp = other.UpgradeMinerStarResp;
                    break;
                case AttachOneofCase.OpenChestResp:
                    OpenChestResp = other.OpenChestResp;
                    break;
                case AttachOneofCase.HireMinerResp:
                    HireMinerResp = other.HireMinerResp;
                    break;
                case AttachOneofCase.BuyDeathResult:
                    BuyDeathResult = other.BuyDeathResult;
                    break;
                case AttachOneofCase.BuyGitBagResult:
                    BuyGitBagResult = other.BuyGitBagResult;
                    break;
                case AttachOneofCase.BuyBuffItemResult:
                    BuyBuffItemResult = other.BuyBuffItemResult;
                    break;
            }

        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of input. Tags not matched below are
        /// skipped and not kept, so unknown fields are lost when the message is written again. A
        /// repeated scalar tag overwrites the earlier value, so the last one wins.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    // Reads into the existing header when one is present, so a second occurrence
                    // of field 1 merges into the first rather than replacing it.
                    case 10: {
                            if (br_ == null) {
                                br_ = new global::Protocol.BaseResponse();
                            }
                            input.ReadMessage(br_);
                            break;
                        }
                    case 16: {
                            OrderId = input.ReadInt64();
                            break;
                        }
                    case 24: {
                            ProductType = input.ReadUInt32();
                            break;
                        }
                    case 32: {
                            PayType = input.ReadUInt32();
                            break;
                        }
                    // If the same oneof member is already active, its value is copied into a fresh
                    // builder before reading, so repeated occurrences combine. A different active
                    // member is simply replaced when the setter runs.
                    case 42: {
                            global::Protocol.BuyDiamondResult subBuilder = new global::Protocol.BuyDiamondResult();
                            if (attachCase_ == AttachOneofCase.BuyDiamondResult) {
                                subBuilder.MergeFrom(BuyDiamondResult);
                            }
                            input.ReadMessage(subBuilder);
                            BuyDiamondResult = subBuilder;
                            break;
                        }
                    case 50: {
                            global::Protocol.BuyCoreResult subBuilder = new global::Protocol.BuyCoreResult();
                            if (attachCase_ == AttachOneofCase.BuyCoreResult) {
                                subBuilder.MergeFrom(BuyCoreResult);
                            }
                            input.ReadMessage(subBuilder);
                            BuyCoreResult = subBuilder;
                            break;
                        }
                    case 58: {
                            global::Protocol.BossReliveResp subBuilder = new global::Protocol.BossReliveResp();
                            if (attachCase_ == AttachOneofCase.BossReliveResp) {
                                subBuilder.MergeFrom(BossReliveResp);
                            }
                            input.ReadMessage(subBuilder);
                            BossReliveResp = subBuilder;
                            break;
                        }
                    case 66: {
                            global::Protocol.OfflineRewardResp subBuilder = new global::Protocol.OfflineRewardResp();
                            if (attachCase_ == AttachOneofCase.OfflineRewardResp) {
                                subBuilder.MergeFrom(OfflineRewardResp);
                            }
                            input.ReadMessage(subBuilder);
                            OfflineRewardResp = subBuilder;
                            break;
                        }
                    case 74: {
                            global::Protocol.UpgradeMinerStarResp subBuilder = new global::Protocol.UpgradeMinerStarResp();
                            if (attachCase_ == AttachOneofCase.UpgradeMinerStarResp) {
                                subBuilder.MergeFrom(UpgradeMinerStarResp);
                            }
                            input.ReadMessage(subBuilder);
                            UpgradeMinerStarResp = subBuilder;
                            break;
                        }
                    case 82: {
                            global::Protocol.OpenChestResp subBuilder = new global::Protocol.OpenChestResp();
                            if (attachCase_ == AttachOneofCase.OpenChestResp) {
                                subBuilder.MergeFrom(OpenChestResp);
                            }
                            input.ReadMessage(subBuilder);
                            OpenChestResp = subBuilder;
                            break;
                        }
                    case 90: {
                            global::Protocol.HireMinerResp subBuilder = new global::Protocol.HireMinerResp();
                            if (attachCase_ == AttachOneofCase.HireMinerResp) {
                                subBuilder.MergeFrom(HireMinerResp);
                            }
                            input.ReadMessage(subBuilder);
                            HireMinerResp = subBuilder;
                            break;
                        }
                    case 98: {
                            global::Protocol.BuyDeathResult subBuilder = new global::Protocol.BuyDeathResult();
                            if (attachCase_ == AttachOneofCase.BuyDeathResult) {
                                subBuilder.MergeFrom(BuyDeathResult);
                            }
                            input.ReadMessage(subBuilder);
                            BuyDeathResult = subBuilder;
                            break;
                        }
                    case 106: {
                            // The builder is a BuyGiftBagResult, matching the type that the
                            // BuyGitBagResult property stores.
                            global::Protocol.BuyGiftBagResult subBuilder = new global::Protocol.BuyGiftBagResult();
                            if (attachCase_ == AttachOneofCase.BuyGitBagResult) {
                                subBuilder.MergeFrom(BuyGitBagResult);
                            }
                            input.ReadMessage(subBuilder);
                            BuyGitBagResult = subBuilder;
                            break;
                        }
                    case 112: {
                            // Uses the property setter, which only stores the value, so a false on
                            // the wire is kept as false.
                            IsGm = input.ReadBool();
                            break;
                        }
                    case 120: {
                            // Assigns type_ directly from the raw int. C# enum casts do not
                            // validate, so numeric values without a named member are stored and
                            // written back unchanged.
                            type_ = (global::Protocol.NotifyBuyResultType) input.ReadEnum();
                            break;
                        }
                    // ReadTag returns the decoded varint, so the two tag bytes 130, 1 written by
                    // WriteTo arrive here as the single value 130.
                    case 130: {
                            Protocol.BuyBuffItemResult subBuilder = new Protocol.BuyBuffItemResult();
                            if (attachCase_ == AttachOneofCase.BuyBuffItemResult) {
                                subBuilder.MergeFrom(BuyBuffItemResult);
                            }
                            input.ReadMessage(subBuilder);
                            BuyBuffItemResult = subBuilder;
                            break;
                        }
                }
            }
        }

    }
}
