/*
 * Defines six Protocol Buffers message types that read and write themselves through the
 * Google.Protobuf CodedInputStream and CodedOutputStream. Each type pairs a static MessageParser
 * with a descriptor taken by position from GsReflection.Descriptor.MessageTypes. Each also
 * implements cloning, equality, hashing, size calculation, writing and two kinds of merge. A
 * caller that sizes a buffer with CalculateSize and then calls WriteTo relies on both methods
 * skipping the same default-valued fields, so the computed size matches the bytes written. Parsing
 * goes through MergeFrom(CodedInputStream), which reads tags until the stream returns 0 and skips
 * any tag it does not list. CoreAndDeath nests a Core message, so Core's encoding is reused inside
 * it.
 */
using pb = global::Google.Protobuf;
using gpb = global::Google.Protobuf;
using gpbr = global::Google.Protobuf.Reflection;

namespace Protocol {
  /// <summary>
  /// Holds a repeated list of ChestData messages (field 1), a repeated int32 list (field 2) and an
  /// int32 Income (field 3). The two lists are assigned only at construction, so callers edit them
  /// in place through the getter-only properties.
  /// </summary>
  public sealed class Chests : gpb::IMessage<Chests> {

		/// <summary>
		/// Field numbers from the message schema. The wire tags used below are derived as field
		/// number times 8 plus the wire type; for example, field 3 as a varint gives 3*8+0 = 24.
		/// </summary>
		public const int Chests_FieldNumber = 1;
		public const int SoldChestsFieldNumber = 2;
		public const int IncomeFieldNumber = 3;

    /// <summary>
    /// Shared parser whose factory makes an empty Chests for MergeFrom(CodedInputStream) to fill.
    /// </summary>
    private static readonly gpb::MessageParser<Chests> __ParserImpl = new gpb::MessageParser<Chests>(() => new Chests());
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type (1*8+2), so each ChestData is written
    /// as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly gpb::FieldCodec<global::Protocol.ChestData> _repeated_chests_codec
        = gpb::FieldCodec.ForMessage(10, global::Protocol.ChestData.Parser);
    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type, so the ints are written as one packed
    /// block: [1, 2, 3] becomes tag 18, a length byte of 3 and three one-byte varints, 5 bytes in
    /// all.
    /// </summary>
    private static readonly gpb::FieldCodec<int> _repeated_soldChests_codec
        = gpb::FieldCodec.ForInt32(18);
    private readonly gpb::Collections.RepeatedField<global::Protocol.ChestData> chests_ = new gpb::Collections.RepeatedField<global::Protocol.ChestData>();
    private readonly gpb::Collections.RepeatedField<int> soldChests_ = new gpb::Collections.RepeatedField<int>();
		private int income_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chests() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chests(Chests other) : this() {
      // The lists are cloned rather than shared, so adding to or removing from the copy's lists
      // does not change the source's lists.
      chests_ = other.chests_.Clone();
      soldChests_ = other.soldChests_.Clone();
      income_ = other.income_;
    }

    /// <summary>
    /// Explicit IMessage.Descriptor forwards to the static Descriptor, so reflection through the
    /// interface sees the same descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    gpbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<Chests> Parser { get { return __ParserImpl; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpbr::MessageDescriptor Descriptor {
      // Entry 37 of the GsReflection message list; this index must match this message's position
      // there, or reflection and JSON formatting would describe a different type.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[37]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chests Clone() {
      return new Chests(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public gpb::Collections.RepeatedField<global::Protocol.ChestData> Chests_ {
      get { return chests_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public gpb::Collections.RepeatedField<int> SoldChests {
      get { return soldChests_; }
    }

    /// <summary>
    /// Plain int32 whose default is 0; a zero Income is never written, hashed or merged over
    /// another value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Income {
      get { return income_; }
      set {
        income_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chests);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chests other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares lengths and then elements in order, so the same chests in a
      // different order make two messages unequal.
      if(!chests_.Equals(other.chests_)) return false;
      if(!soldChests_.Equals(other.soldChests_)) return false;
      if (Income != other.Income) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each part. Income joins only when non-zero, so a zero Income
      // hashes the same as an unset one, which keeps the hash consistent with Equals.
      int hash = 1;
      hash ^= chests_.GetHashCode();
      hash ^= soldChests_.GetHashCode();
      if (Income != 0) hash ^= Income.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JsonFormatter.ToDiagnosticString renders the fields as JSON text for logging and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in number order 1, 2, 3. The codecs emit each list's tags themselves,
      // while Income's tag byte is written by hand just before its value.
      chests_.WriteTo(output, _repeated_chests_codec);
      soldChests_.WriteTo(output, _repeated_soldChests_codec);
      // Zero is the default and is left off the wire; a reader then keeps its own default of 0.
      if (Income != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Income);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += chests_.CalculateSize(_repeated_chests_codec);
      size += soldChests_.CalculateSize(_repeated_soldChests_codec);
      if (Income != 0) {
        // One byte for tag 24 plus the varint: Income 300 gives 1+2 = 3 bytes, while a negative
        // Income such as -1 takes 1+10 = 11 because int32 varints are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Income);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chests other) {
      if (other == null) {
        return;
      }
      // Lists are appended, not replaced. Merging [a] into [b] leaves [b, a], and merging the same
      // message twice duplicates its entries.
      chests_.Add(other.chests_);
      soldChests_.Add(other.soldChests_);
      // Income is overwritten only when the other value is non-zero, so a merge cannot reset it to
      // 0.
      if (other.Income != 0) {
        Income = other.Income;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Any tag not listed is
      // skipped, so unknown fields are consumed without failing the parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Field 2 is accepted in both encodings: tag 18 is a packed block and tag 16 is a single
          // unpacked varint. AddEntriesFrom appends to soldChests_ in either case.
          case 18:
          case 16: {
            soldChests_.AddEntriesFrom(input, _repeated_soldChests_codec);
            break;
          }
          case 10: {
            // Each tag 10 adds one more ChestData, so entries spread across the stream accumulate
            // in the order they arrive.
            chests_.AddEntriesFrom(input, _repeated_chests_codec);
            break;
          }
          case 24: {
            // A later tag 24 overwrites an earlier one, so the last value wins.
            Income = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with no fields: every non-null instance equals every other, its hash is always 1 and
  /// it serializes to zero bytes.
  /// </summary>
  public sealed class ClearCD : gpb::IMessage<ClearCD> {

    private static readonly gpb::MessageParser<ClearCD> __ParserImpl = new gpb::MessageParser<ClearCD>(() => new ClearCD());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClearCD() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClearCD(ClearCD other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    gpbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<ClearCD> Parser { get { return __ParserImpl; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpbr::MessageDescriptor Descriptor {
      // Entry 38 of the GsReflection message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[38]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClearCD Clone() {
      return new ClearCD(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ClearCD);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClearCD other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields there is nothing to compare, so any two non-null instances are equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Nothing is written, so the size is always 0, and an empty byte sequence parses into a
      // valid instance.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClearCD other) {
      // There are no fields to copy; the null check only makes a null argument a no-op.
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every tag is unknown here and skipped, so any bytes sent for this type are consumed and
      // discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  /// <summary>
  /// Two int32 fields, CoreNum (field 1, tag 8) and CoreNumDelta (field 2, tag 16), each left off
  /// the wire when zero. CoreAndDeath embeds this type as a sub-message.
  /// </summary>
  public sealed class Core : gpb::IMessage<Core> {

		public const int CoreNumFieldNumber = 1;
    public const int CoreNumDeltaFieldNumber = 2;

    private static readonly gpb::MessageParser<Core> __ParserImpl = new gpb::MessageParser<Core>(() => new Core());
		private int coreNum_;
    private int coreNumDelta_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Core() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Core(Core other) : this() {
			// Plain value copy, since there is no nested data to clone.
			coreNum_ = other.coreNum_;
      coreNumDelta_ = other.coreNumDelta_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    gpbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<Core> Parser { get { return __ParserImpl; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpbr::MessageDescriptor Descriptor {
      // Entry 39 of the GsReflection message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Core Clone() {
      return new Core(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreNum {
      get { return coreNum_; }
      set {
        coreNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreNumDelta {
      get { return coreNumDelta_; }
      set {
        coreNumDelta_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Core);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Core other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared directly. Zero and unset are the same value, so a parsed empty message
      // equals a new Core().
      if (CoreNum != other.CoreNum) return false;
      if (CoreNumDelta != other.CoreNumDelta) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped, so a default instance hashes to 1, in line with Equals treating
      // all default instances as equal.
      if (CoreNum != 0) hash ^= CoreNum.GetHashCode();
      if (CoreNumDelta != 0) hash ^= CoreNumDelta.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint (1*8+0), so CoreNum 5 is written as the two bytes 8, 5.
      if (CoreNum != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CoreNum);
      }
      if (CoreNumDelta != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CoreNumDelta);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CoreNum != 0) {
        // Each non-zero field costs one tag byte plus its varint: CoreNum 5 and CoreNumDelta -1
        // give (1+1) + (1+10) = 13 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreNum);
      }
      if (CoreNumDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreNumDelta);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Core other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite; a zero in other leaves this field unchanged, so a merge
      // cannot set a field back to 0.
      if (other.CoreNum != 0) {
        CoreNum = other.CoreNum;
      }
      if (other.CoreNumDelta != 0) {
        CoreNumDelta = other.CoreNumDelta;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A repeated tag overwrites the earlier value, and unknown tags are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            CoreNum = input.ReadInt32();
            break;
          }
          case 16: {
            CoreNumDelta = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

	/// <summary>
	/// Another message with no fields, handled the same way as ClearCD: equality holds for any two
	/// non-null instances, the hash is 1 and the encoding is empty.
	/// </summary>
	public sealed class LoginRewardRefreshed : gpb::IMessage<LoginRewardRefreshed> {

    private static readonly gpb::MessageParser<LoginRewardRefreshed> __ParserImpl = new gpb::MessageParser<LoginRewardRefreshed>(() => new LoginRewardRefreshed());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardRefreshed() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardRefreshed(LoginRewardRefreshed other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    gpbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<LoginRewardRefreshed> Parser { get { return __ParserImpl; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpbr::MessageDescriptor Descriptor {
      // Entry 40 of the GsReflection message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginRewardRefreshed Clone() {
      return new LoginRewardRefreshed(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginRewardRefreshed);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginRewardRefreshed other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginRewardRefreshed other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // All tags are skipped, so parsing consumes the input without storing anything.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
	
	/// <summary>
	/// Holds two optional sub-messages, a Core (field 1) and a HiredMinerData named Death (field
	/// 2). Presence is marked by null rather than by a zero value, so an empty but non-null
	/// sub-message is still written as a tag plus a zero length.
	/// </summary>
	public sealed class CoreAndDeath : gpb::IMessage<CoreAndDeath> {

		public const int CoreFieldNumber = 1;
    public const int DeathFieldNumber = 2;

    private static readonly gpb::MessageParser<CoreAndDeath> __ParserImpl = new gpb::MessageParser<CoreAndDeath>(() => new CoreAndDeath());
		private global::Protocol.Core core_;
    private global::Protocol.HiredMinerData death_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoreAndDeath() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoreAndDeath(CoreAndDeath other) : this() {
      // Sub-messages are cloned, not shared, so changing the copy's Core leaves the source
      // untouched; a null stays null.
      Core = other.core_ == null ? null : other.Core.Clone();
      Death = other.death_ == null ? null : other.Death.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    gpbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<CoreAndDeath> Parser { get { return __ParserImpl; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpbr::MessageDescriptor Descriptor {
      // Entry 41 of the GsReflection message list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[41]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoreAndDeath Clone() {
      return new CoreAndDeath(this);
    }

    /// <summary>
    /// The setter stores the reference as given, so the caller and this message share the object,
    /// and later edits to it show up here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.Core Core {
      get { return core_; }
      set {
        core_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.HiredMinerData Death {
      get { return death_; }
      set {
        death_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoreAndDeath);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoreAndDeath other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls: two nulls count as equal, one null as unequal, and otherwise
      // the sub-messages' own Equals decides.
      if (!object.Equals(Core, other.Core)) return false;
      if (!object.Equals(Death, other.Death)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A null sub-message adds nothing to the hash.
      if (core_ != null) hash ^= Core.GetHashCode();
      if (death_ != null) hash ^= Death.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 10 and 18 are fields 1 and 2 with the length-delimited wire type; WriteMessage puts
      // the sub-message's size before its bytes.
      if (core_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Core);
      }
      if (death_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Death);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (core_ != null) {
        // Counts a tag byte, a length prefix and the body. A Core with CoreNum 5 has a 2-byte
        // body, so this adds 1 + (1+2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Core);
      }
      if (death_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Death);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoreAndDeath other) {
      if (other == null) {
        return;
      }
      // Sub-messages are merged field by field rather than replaced. A missing one is created
      // empty and then receives other's non-zero fields, so other's objects are never shared.
      if (other.core_ != null) {
        if (core_ == null) {
          core_ = new global::Protocol.Core();
        }
        Core.MergeFrom(other.Core);
      }
      if (other.death_ != null) {
        if (death_ == null) {
          death_ = new global::Protocol.HiredMinerData();
        }
        Death.MergeFrom(other.Death);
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
            // ReadMessage merges into the existing core_, so if field 1 appears twice, the second
            // encoding is combined with the first instead of replacing it.
            if (core_ == null) {
              core_ = new global::Protocol.Core();
            }
            input.ReadMessage(core_);
            break;
          }
          case 18: {
            if (death_ == null) {
              death_ = new global::Protocol.HiredMinerData();
            }
            input.ReadMessage(death_);
            break;
          }
        }
      }
    }
  }

	/// <summary>
	/// Carries one SkillType enum (field 1, tag 8). The field initializer makes Dig the default, so
	/// a new instance, or one parsed from empty input, reports Dig.
	/// </summary>
	public sealed class UseSkillReq : gpb::IMessage<UseSkillReq> {

    public const int SkillTypeFieldNumber = 1;

    private static readonly gpb::MessageParser<UseSkillReq> __ParserImpl = new gpb::MessageParser<UseSkillReq>(() => new UseSkillReq());
    private global::Protocol.SkillType skillType_ = global::Protocol.SkillType.Dig;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseSkillReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseSkillReq(UseSkillReq other) : this() {
			skillType_ = other.skillType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    gpbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<UseSkillReq> Parser { get { return __ParserImpl; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpbr::MessageDescriptor Descriptor {
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseSkillReq Clone() {
      return new UseSkillReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.SkillType SkillType {
      get { return skillType_; }
      set {
        skillType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UseSkillReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UseSkillReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SkillType != other.SkillType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Dig counts as the default and is left out of the hash, so every instance holding Dig
      // hashes to 1.
      if (SkillType != global::Protocol.SkillType.Dig) hash ^= SkillType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Dig is not sent; a reader rebuilding the message falls back to the Dig initializer, so
      // sending Dig and sending nothing produce the same bytes.
      if (SkillType != global::Protocol.SkillType.Dig) {
        output.WriteRawTag(8);
        output.WriteEnum((int) SkillType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkillType != global::Protocol.SkillType.Dig) {
        // ComputeEnumSize sizes the value as an int32 varint, so a SkillType whose value is 3
        // costs 1+1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SkillType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UseSkillReq other) {
      if (other == null) {
        return;
      }
      // A Dig in other is treated as unset and cannot replace a different skill already held here.
      if (other.SkillType != global::Protocol.SkillType.Dig) {
        SkillType = other.SkillType;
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
          case 8: {
            // ReadEnum returns the raw number, and the C# cast accepts any int, so a number with
            // no named SkillType member is stored as that number.
            SkillType = (global::Protocol.SkillType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
}
