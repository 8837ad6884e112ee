/*
 * Defines protobuf message classes that report the outcome of purchases: item counts and their
 * change, a diamond total with a purchase multiple, core and item counts, a MinerData with a team
 * id, and a bag that nests a diamond result and a core result. Each class keeps its values in
 * private backing fields. WriteTo encodes them, and CalculateSize reports the byte count for the
 * same encoding. MergeFrom(CodedInputStream) decodes them, and the static Parser runs it on a
 * fresh instance. Zero scalars and null nested messages are never written, and merging skips them
 * too, so zero and absent mean the same.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code
namespace Protocol {

  #region Messages
  /// <summary>
  /// 道具购买结果
  /// </summary>
  public sealed class BuyBuffItemResult : pb::IMessage<BuyBuffItemResult> {
    /// <summary>
    /// Shared parser whose factory returns a new empty BuyBuffItemResult for every parse, so parsed
    /// messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<BuyBuffItemResult> _parser = new pb::MessageParser<BuyBuffItemResult>(() => new BuyBuffItemResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuyBuffItemResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the GsReflection file descriptor's
      // message list. Index 89 must match where this message sits in that list, or
      // reflection-based code such as ToString would use the wrong field layout.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[89]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member that returns the same static descriptor, so code holding only an
      // IMessage can reach it.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyBuffItemResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyBuffItemResult(BuyBuffItemResult other) : this() {
      // Both fields are ints, so copying the values gives a fully independent copy with nothing
      // shared.
      buyBuffItem_ = other.buyBuffItem_;
      buyBuffItemDelta_ = other.buyBuffItemDelta_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyBuffItemResult Clone() {
      return new BuyBuffItemResult(this);
    }

    public const int BuyBuffItemFieldNumber = 1;
    public const int BuyBuffItemDeltaFieldNumber = 2;
    /// <summary>
    /// Backing fields start at 0, which is also the value WriteTo omits, so a new instance
    /// serializes to zero bytes.
    /// </summary>
    private int buyBuffItem_;
    private int buyBuffItemDelta_;
    #region Properties
    /// <summary>
    /// 购买后拥有数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyBuffItem {
      get { return buyBuffItem_; }
      set {
        buyBuffItem_ = value;
      }
    }

    /// <summary>
    /// 本次购买数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyBuffItemDelta {
      get { return buyBuffItemDelta_; }
      set {
        buyBuffItemDelta_ = value;
      }
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The cast yields null for an object of any other type, and the typed overload then reports
      // it as unequal.
      return Equals(other as BuyBuffItemResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuyBuffItemResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares values field by field, and the first difference makes the messages unequal. Two
      // separate instances with the same values are equal.
      if (BuyBuffItem != other.BuyBuffItem) return false;
      if (BuyBuffItemDelta != other.BuyBuffItemDelta) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XORs each non-zero field into a seed of 1, and zero fields are skipped so they act like
      // unset fields. With BuyBuffItem 3 and BuyBuffItemDelta 0 the hash is 1 ^ 3 = 2, because an
      // int hashes to its own value.
      if (BuyBuffItem != 0) hash ^= BuyBuffItem.GetHashCode();
      if (BuyBuffItemDelta != 0) hash ^= BuyBuffItemDelta.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the protobuf library's diagnostic formatter,
      // meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero value is not written at all, and a reader that finds the field missing keeps its
      // default of 0.
      if (BuyBuffItem != 0) {
        // Tag 8 is field number 1 shifted left three bits, with wire type 0 (varint): 1 << 3 | 0.
        output.WriteRawTag(8);
        output.WriteInt32(BuyBuffItem);
      }
      if (BuyBuffItemDelta != 0) {
        // Tag 16 is field number 2 with wire type 0: 2 << 3 = 16.
        output.WriteRawTag(16);
        output.WriteInt32(BuyBuffItemDelta);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must follow WriteTo exactly, with the same zero checks and terms, because the library
      // sizes its output buffer from this value before writing.
      int size = 0;
      if (BuyBuffItem != 0) {
        // Adds one tag byte plus the varint length of the value. For 300 that is 1 + 2 = 3 bytes.
        // A negative int32 is sign-extended to ten varint bytes, which gives 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyBuffItem);
      }
      if (BuyBuffItemDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyBuffItemDelta);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuyBuffItemResult other) {
      // A null source is ignored instead of raising an error.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite. Merging a message whose BuyBuffItem is 0 into one holding
      // 5 leaves 5.
      if (other.BuyBuffItem != 0) {
        BuyBuffItem = other.BuyBuffItem;
      }
      if (other.BuyBuffItemDelta != 0) {
        BuyBuffItemDelta = other.BuyBuffItemDelta;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // nested message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, such as fields added by a newer sender, are skipped and discarded, so
            // they do not survive a later WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            // If the same field appears more than once, each read overwrites the previous one, so
            // the last occurrence wins.
            BuyBuffItem = input.ReadInt32();
            break;
          }
          case 16: {
            BuyBuffItemDelta = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// 购买钻石结果
  /// </summary>
  public sealed class BuyDiamondResult : pb::IMessage<BuyDiamondResult> {
    /// <summary>
    /// Parser factory for this message. Every parse starts from a new, all-zero BuyDiamondResult.
    /// </summary>
    private static readonly pb::MessageParser<BuyDiamondResult> _parser = new pb::MessageParser<BuyDiamondResult>(() => new BuyDiamondResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuyDiamondResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 90 ties this class to its entry in the descriptor's message list and must stay in
      // step with that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[90]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDiamondResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDiamondResult(BuyDiamondResult other) : this() {
      // All four fields are value types, so plain assignment is a complete copy.
      diamond_ = other.diamond_;
      diamondDelta_ = other.diamondDelta_;
      buyDiamondMultiple_ = other.buyDiamondMultiple_;
      buyDiamondMultipleDelta_ = other.buyDiamondMultipleDelta_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDiamondResult Clone() {
      return new BuyDiamondResult(this);
    }

    public const int DiamondFieldNumber = 1;
    public const int DiamondDeltaFieldNumber = 2;
    public const int BuyDiamondMultipleFieldNumber = 3;
    public const int BuyDiamondMultipleDeltaFieldNumber = 4;
    /// <summary>
    /// Diamond is the only 64-bit field in this message. The other three fields are 32-bit.
    /// </summary>
    private long diamond_;
    private int diamondDelta_;
    private int buyDiamondMultiple_;
    private int buyDiamondMultipleDelta_;
    #region Properties
    /// <summary>
    /// 购买后钻石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>
    /// 本次购买钻石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiamondDelta {
      get { return diamondDelta_; }
      set {
        diamondDelta_ = value;
      }
    }

    /// <summary>
    /// 购买后玩家钻石购买倍数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyDiamondMultiple {
      get { return buyDiamondMultiple_; }
      set {
        buyDiamondMultiple_ = value;
      }
    }

    /// <summary>
    /// 本次购买钻石倍数增加量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyDiamondMultipleDelta {
      get { return buyDiamondMultipleDelta_; }
      set {
        buyDiamondMultipleDelta_ = value;
      }
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuyDiamondResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuyDiamondResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Diamond != other.Diamond) return false;
      if (DiamondDelta != other.DiamondDelta) return false;
      if (BuyDiamondMultiple != other.BuyDiamondMultiple) return false;
      if (BuyDiamondMultipleDelta != other.BuyDiamondMultipleDelta) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // long.GetHashCode folds the upper and lower 32 bits together, so even a diamond total above
      // int range changes the hash.
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      if (DiamondDelta != 0) hash ^= DiamondDelta.GetHashCode();
      if (BuyDiamondMultiple != 0) hash ^= BuyDiamondMultiple.GetHashCode();
      if (BuyDiamondMultipleDelta != 0) hash ^= BuyDiamondMultipleDelta.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 1 is written as a varint int64 under tag 8. A value such as 1,000,000 takes three
      // varint bytes.
      if (Diamond != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Diamond);
      }
      if (DiamondDelta != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DiamondDelta);
      }
      if (BuyDiamondMultiple != 0) {
        // Tags 24 and 32 are field numbers 3 and 4 with wire type 0 (3 << 3 and 4 << 3).
        output.WriteRawTag(24);
        output.WriteInt32(BuyDiamondMultiple);
      }
      if (BuyDiamondMultipleDelta != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(BuyDiamondMultipleDelta);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Diamond != 0L) {
        // Int64 sizing. For a Diamond of 1,000,000 this adds 1 + 3 = 4 bytes, matching what
        // WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      if (DiamondDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondDelta);
      }
      if (BuyDiamondMultiple != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyDiamondMultiple);
      }
      if (BuyDiamondMultipleDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyDiamondMultipleDelta);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuyDiamondResult other) {
      if (other == null) {
        return;
      }
      // A zero value in the source cannot clear a non-zero value here. Only direct assignment or a
      // fresh instance resets a field to 0.
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      if (other.DiamondDelta != 0) {
        DiamondDelta = other.DiamondDelta;
      }
      if (other.BuyDiamondMultiple != 0) {
        BuyDiamondMultiple = other.BuyDiamondMultiple;
      }
      if (other.BuyDiamondMultipleDelta != 0) {
        BuyDiamondMultipleDelta = other.BuyDiamondMultipleDelta;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order, since the switch handles each tag on its own.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Tag 8 is decoded as int64, matching the WriteInt64 call in WriteTo. The other three
            // tags are decoded as int32.
            Diamond = input.ReadInt64();
            break;
          }
          case 16: {
            DiamondDelta = input.ReadInt32();
            break;
          }
          case 24: {
            BuyDiamondMultiple = input.ReadInt32();
            break;
          }
          case 32: {
            BuyDiamondMultipleDelta = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// 购买核心结果
  /// </summary>
  public sealed class BuyCoreResult : pb::IMessage<BuyCoreResult> {
    /// <summary>
    /// Parser factory. Every parse starts from a new, all-zero BuyCoreResult.
    /// </summary>
    private static readonly pb::MessageParser<BuyCoreResult> _parser = new pb::MessageParser<BuyCoreResult>(() => new BuyCoreResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuyCoreResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 91 ties this class to its entry in the descriptor's message list and must stay in
      // step with that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[91]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyCoreResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyCoreResult(BuyCoreResult other) : this() {
      // All four fields are ints, so copying the values leaves the source and the copy
      // independent.
      coreCount_ = other.coreCount_;
      coreCountDelta_ = other.coreCountDelta_;
      buyBuffItem_ = other.buyBuffItem_;
      buyBuffItemDelta_ = other.buyBuffItemDelta_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyCoreResult Clone() {
      return new BuyCoreResult(this);
    }

    public const int CoreCountFieldNumber = 1;
    public const int CoreCountDeltaFieldNumber = 2;
    /// <summary>
    /// BuyBuffItem and BuyBuffItemDelta use field numbers 3 and 4 here, not 1 and 2 as in
    /// BuyBuffItemResult. Bytes from one class parsed as the other would therefore land in
    /// different properties.
    /// </summary>
    public const int BuyBuffItemFieldNumber = 3;
    public const int BuyBuffItemDeltaFieldNumber = 4;
    private int coreCount_;
    private int coreCountDelta_;
    private int buyBuffItem_;
    private int buyBuffItemDelta_;
    #region Properties
    /// <summary>
    /// 购买后持有核心数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreCount {
      get { return coreCount_; }
      set {
        coreCount_ = value;
      }
    }

    /// <summary>
    /// 本次持有核心增加量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreCountDelta {
      get { return coreCountDelta_; }
      set {
        coreCountDelta_ = value;
      }
    }

    /// <summary>
    /// 购买后道具数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyBuffItem {
      get { return buyBuffItem_; }
      set {
        buyBuffItem_ = value;
      }
    }

    /// <summary>
    /// 本次道具增加量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyBuffItemDelta {
      get { return buyBuffItemDelta_; }
      set {
        buyBuffItemDelta_ = value;
      }
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuyCoreResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuyCoreResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CoreCount != other.CoreCount) return false;
      if (CoreCountDelta != other.CoreCountDelta) return false;
      if (BuyBuffItem != other.BuyBuffItem) return false;
      if (BuyBuffItemDelta != other.BuyBuffItemDelta) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Because XOR does not depend on order, swapped values give the same hash: CoreCount 2 with
      // CoreCountDelta 5 hashes to 1 ^ 2 ^ 5 = 6, the same as 5 with 2. Equals still tells them
      // apart.
      if (CoreCount != 0) hash ^= CoreCount.GetHashCode();
      if (CoreCountDelta != 0) hash ^= CoreCountDelta.GetHashCode();
      if (BuyBuffItem != 0) hash ^= BuyBuffItem.GetHashCode();
      if (BuyBuffItemDelta != 0) hash ^= BuyBuffItemDelta.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number, with tags 8, 16, 24 and 32. CalculateSize
      // adds a term for each of them under the same zero checks.
      if (CoreCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CoreCount);
      }
      if (CoreCountDelta != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CoreCountDelta);
      }
      if (BuyBuffItem != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(BuyBuffItem);
      }
      if (BuyBuffItemDelta != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(BuyBuffItemDelta);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CoreCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreCount);
      }
      if (CoreCountDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreCountDelta);
      }
      if (BuyBuffItem != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyBuffItem);
      }
      if (BuyBuffItemDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyBuffItemDelta);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuyCoreResult other) {
      if (other == null) {
        return;
      }
      // Each of the four fields is merged on its own, so a source with only CoreCount set changes
      // only CoreCount.
      if (other.CoreCount != 0) {
        CoreCount = other.CoreCount;
      }
      if (other.CoreCountDelta != 0) {
        CoreCountDelta = other.CoreCountDelta;
      }
      if (other.BuyBuffItem != 0) {
        BuyBuffItem = other.BuyBuffItem;
      }
      if (other.BuyBuffItemDelta != 0) {
        BuyBuffItemDelta = other.BuyBuffItemDelta;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag after tag until the input ends, assigning each known field and skipping anything
      // else.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            CoreCount = input.ReadInt32();
            break;
          }
          case 16: {
            CoreCountDelta = input.ReadInt32();
            break;
          }
          case 24: {
            BuyBuffItem = input.ReadInt32();
            break;
          }
          case 32: {
            BuyBuffItemDelta = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// 购买复活结果
  /// </summary>
  public sealed class BuyDeathResult : pb::IMessage<BuyDeathResult> {
    /// <summary>
    /// Parser factory. Every parse starts from a new BuyDeathResult with Death null and TeamId 0.
    /// </summary>
    private static readonly pb::MessageParser<BuyDeathResult> _parser = new pb::MessageParser<BuyDeathResult>(() => new BuyDeathResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuyDeathResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 92 ties this class to its entry in the descriptor's message list and must stay in
      // step with that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[92]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDeathResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDeathResult(BuyDeathResult other) : this() {
      // Makes a deep copy: the nested MinerData is cloned rather than shared, so changing the
      // copy's Death leaves the source untouched. A null Death stays null.
      Death = other.death_ != null ? other.Death.Clone() : null;
      teamId_ = other.teamId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDeathResult Clone() {
      return new BuyDeathResult(this);
    }

    public const int DeathFieldNumber = 1;
    public const int TeamIdFieldNumber = 2;
    /// <summary>
    /// Nested message reference. Null means the field is absent, and it is then left out of the
    /// output entirely.
    /// </summary>
    private MinerData death_;
    private int teamId_;
    #region Properties
    /// <summary>
    /// 购买复活增加的道具次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MinerData Death {
      get { return death_; }
      // The setter stores the given reference as it is, including null, without copying it. Later
      // changes to that object show up here.
      set {
        death_ = value;
      }
    }

    /// <summary>
    /// 复活战队ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TeamId {
      get { return teamId_; }
      set {
        teamId_ = value;
      }
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuyDeathResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuyDeathResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both values are null and otherwise calls MinerData's own
      // Equals. So two results with null Death and equal TeamId are equal.
      if (!object.Equals(Death, other.Death)) return false;
      if (TeamId != other.TeamId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Tests the backing field, so a null Death adds nothing to the hash.
      if (death_ != null) hash ^= Death.GetHashCode();
      if (TeamId != 0) hash ^= TeamId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field number 1 with wire type 2 (length-delimited): 1 << 3 | 2. WriteMessage
      // writes the nested message's length followed by its bytes.
      if (death_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Death);
      }
      if (TeamId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TeamId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (death_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own size. A 5-byte
        // MinerData therefore adds 1 (tag) + 1 (length) + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Death);
      }
      if (TeamId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TeamId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuyDeathResult other) {
      if (other == null) {
        return;
      }
      if (other.death_ != null) {
        // Merging combines the nested fields instead of replacing the reference. An empty
        // MinerData is created first if needed, and the source's own Death object is never stored
        // here.
        if (death_ == null) {
          death_ = new global::Protocol.MinerData();
        }
        Death.MergeFrom(other.Death);
      }
      if (other.TeamId != 0) {
        TeamId = other.TeamId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A repeated tag 10 merges into the existing MinerData instead of replacing it,
            // following the protobuf rule for embedded messages.
            if (death_ == null) {
              death_ = new global::Protocol.MinerData();
            }
            input.ReadMessage(death_);
            break;
          }
          case 16: {
            TeamId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// 购买礼包结果
  /// </summary>
  public sealed class BuyGiftBagResult : pb::IMessage<BuyGiftBagResult> {
    /// <summary>
    /// Parser factory. Every parse starts from a new BuyGiftBagResult with both nested results
    /// null.
    /// </summary>
    private static readonly pb::MessageParser<BuyGiftBagResult> _parser = new pb::MessageParser<BuyGiftBagResult>(() => new BuyGiftBagResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuyGiftBagResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 93 ties this class to its entry in the descriptor's message list and must stay in
      // step with that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[93]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyGiftBagResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyGiftBagResult(BuyGiftBagResult other) : this() {
      // Both nested results are cloned so the copy and the source share no objects. Either one may
      // be null on its own.
      DiamondResult = other.diamondResult_ != null ? other.DiamondResult.Clone() : null;
      CoreResult = other.coreResult_ != null ? other.CoreResult.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyGiftBagResult Clone() {
      return new BuyGiftBagResult(this);
    }

    public const int DiamondResultFieldNumber = 1;
    public const int CoreResultFieldNumber = 2;
    /// <summary>
    /// Either nested result, both, or neither may be set. Nothing in this class requires one of
    /// them.
    /// </summary>
    private BuyDiamondResult diamondResult_;
    private BuyCoreResult coreResult_;
    #region Properties
    /// <summary>
    /// 钻石道具礼包
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyDiamondResult DiamondResult {
      get { return diamondResult_; }
      set {
        diamondResult_ = value;
      }
    }

    /// <summary>
    /// 核心道具礼包
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyCoreResult CoreResult {
      get { return coreResult_; }
      set {
        coreResult_ = value;
      }
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuyGiftBagResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuyGiftBagResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Delegates to the nested classes' Equals, so equality depends on field values, not on
      // object identity.
      if (!object.Equals(DiamondResult, other.DiamondResult)) return false;
      if (!object.Equals(CoreResult, other.CoreResult)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (diamondResult_ != null) hash ^= DiamondResult.GetHashCode();
      if (coreResult_ != null) hash ^= CoreResult.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (diamondResult_ != null) {
        // Tags 10 and 18 are field numbers 1 and 2 with wire type 2 (1 << 3 | 2 and 2 << 3 | 2).
        output.WriteRawTag(10);
        output.WriteMessage(DiamondResult);
      }
      if (coreResult_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(CoreResult);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (diamondResult_ != null) {
        // A DiamondResult with only Diamond = 1 has a size of 2 (tag plus a one-byte value). With
        // its one-byte length prefix and this one-byte tag, it adds 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DiamondResult);
      }
      if (coreResult_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CoreResult);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuyGiftBagResult other) {
      if (other == null) {
        return;
      }
      if (other.diamondResult_ != null) {
        // Same merge rule as for any nested message: create an empty BuyDiamondResult if none is
        // held, then merge the source's non-zero fields into it.
        if (diamondResult_ == null) {
          diamondResult_ = new global::Protocol.BuyDiamondResult();
        }
        DiamondResult.MergeFrom(other.DiamondResult);
      }
      if (other.coreResult_ != null) {
        if (coreResult_ == null) {
          coreResult_ = new global::Protocol.BuyCoreResult();
        }
        CoreResult.MergeFrom(other.CoreResult);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reading into the existing object means a second DiamondResult in the stream is
            // merged field by field. Fields missing from the later copy keep their earlier values.
            if (diamondResult_ == null) {
              diamondResult_ = new global::Protocol.BuyDiamondResult();
            }
            input.ReadMessage(diamondResult_);
            break;
          }
          case 18: {
            if (coreResult_ == null) {
              coreResult_ = new global::Protocol.BuyCoreResult();
            }
            input.ReadMessage(coreResult_);
            break;
          }
        }
      }
    }
    #endregion
  }

  #endregion

}

#endregion Designer generated code
