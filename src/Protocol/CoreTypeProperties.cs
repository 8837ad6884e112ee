/*
 * Defines three message classes that hold plain fields and convert themselves to and from the
 * protocol buffer wire format through Google.Protobuf streams. Writing uses CalculateSize and
 * WriteTo, which must agree byte for byte, and both emit only nonzero fields in field-number
 * order. Reading goes through the static Parser, which builds an empty instance and passes it to
 * MergeFrom(CodedInputStream). State lives only in private backing fields, so the copy
 * constructor, Clone, Equals and GetHashCode all work over the same field set. A zero value and an
 * absent field cannot be told apart on the wire or when merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
  #region Messages
  /// <summary>
  /// Sixteen int32 fields numbered 1 to 16. Fields 1 to 15 fit a one-byte tag, but field 16 needs a
  /// two-byte tag, so SkillAdd is handled differently from the others in WriteTo, CalculateSize and
  /// the reader.
  /// </summary>
  public sealed class CoreTypeProperties : pb::IMessage<CoreTypeProperties> {
    /// <summary>
    /// Shared parser. Its factory creates a fresh instance for every parse, so parsed messages
    /// never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<CoreTypeProperties> _parser = new pb::MessageParser<CoreTypeProperties>(() => new CoreTypeProperties());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoreTypeProperties> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type listed by ConfigReflection's file descriptor; this
      // class's position there must match that index.
      get { return global::Protocol.ConfigReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoreTypeProperties() {
    }

    /// <summary>
    /// Every field is an int, so assigning copies the values and the new instance is fully
    /// independent of the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoreTypeProperties(CoreTypeProperties other) : this() {
      gold_ = other.gold_;
      goldEquip_ = other.goldEquip_;
      attackSpeed_ = other.attackSpeed_;
      attackSpeedEquip_ = other.attackSpeedEquip_;
      damage_ = other.damage_;
      damageEquip_ = other.damageEquip_;
      moveSpeed_ = other.moveSpeed_;
      moveSpeedEquip_ = other.moveSpeedEquip_;
      diamond_ = other.diamond_;
      diamondEquip_ = other.diamondEquip_;
      luckOfMiner_ = other.luckOfMiner_;
      quality_ = other.quality_;
      luckOfChest_ = other.luckOfChest_;
      offlineIncome_ = other.offlineIncome_;
      magicCaveNum_ = other.magicCaveNum_;
      skillAdd_ = other.skillAdd_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoreTypeProperties Clone() {
      // Delegates to the copy constructor, so a change to one copy never affects the other.
      return new CoreTypeProperties(this);
    }

    /// <summary>
    /// Field number 1 with varint wire type 0 gives tag (1 &lt;&lt; 3) | 0 = 8. WriteTo and the
    /// reader use that literal rather than this constant, so renumbering a field means editing
    /// those literals as well.
    /// </summary>
    public const int GoldFieldNumber = 1;
    private int gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Gold {
      get { return gold_; }
      // Accepts any int, including zero and negatives. A value set to zero is simply left out when
      // writing.
      set {
        gold_ = value;
      }
    }

    public const int GoldEquipFieldNumber = 2;
    private int goldEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldEquip {
      get { return goldEquip_; }
      set {
        goldEquip_ = value;
      }
    }

    public const int AttackSpeedFieldNumber = 3;
    private int attackSpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttackSpeed {
      get { return attackSpeed_; }
      set {
        attackSpeed_ = value;
      }
    }

    public const int AttackSpeedEquipFieldNumber = 4;
    private int attackSpeedEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttackSpeedEquip {
      get { return attackSpeedEquip_; }
      set {
        attackSpeedEquip_ = value;
      }
    }

    public const int DamageFieldNumber = 5;
    private int damage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Damage {
      get { return damage_; }
      set {
        damage_ = value;
      }
    }

    public const int DamageEquipFieldNumber = 6;
    private int damageEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DamageEquip {
      get { return damageEquip_; }
      set {
        damageEquip_ = value;
      }
    }

    public const int MoveSpeedFieldNumber = 7;
    private int moveSpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MoveSpeed {
      get { return moveSpeed_; }
      set {
        moveSpeed_ = value;
      }
    }

    public const int MoveSpeedEquipFieldNumber = 8;
    private int moveSpeedEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MoveSpeedEquip {
      get { return moveSpeedEquip_; }
      set {
        moveSpeedEquip_ = value;
      }
    }

    public const int DiamondFieldNumber = 9;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    public const int DiamondEquipFieldNumber = 10;
    private int diamondEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiamondEquip {
      get { return diamondEquip_; }
      set {
        diamondEquip_ = value;
      }
    }

    public const int LuckOfMinerFieldNumber = 11;
    private int luckOfMiner_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LuckOfMiner {
      get { return luckOfMiner_; }
      set {
        luckOfMiner_ = value;
      }
    }

    public const int QualityFieldNumber = 12;
    private int quality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quality {
      get { return quality_; }
      set {
        quality_ = value;
      }
    }

    public const int LuckOfChestFieldNumber = 13;
    private int luckOfChest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LuckOfChest {
      get { return luckOfChest_; }
      set {
        luckOfChest_ = value;
      }
    }

    public const int OfflineIncomeFieldNumber = 14;
    private int offlineIncome_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OfflineIncome {
      get { return offlineIncome_; }
      set {
        offlineIncome_ = value;
      }
    }

    public const int MagicCaveNumFieldNumber = 15;
    private int magicCaveNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    /// <summary>
    /// Field 16 gives tag (16 &lt;&lt; 3) | 0 = 128, which is too large for one varint byte and
    /// encodes as the two bytes 128, 1.
    /// </summary>
    public const int SkillAddFieldNumber = 16;
    private int skillAdd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkillAdd {
      get { return skillAdd_; }
      set {
        skillAdd_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast gives null for a null argument or for any other type, and the typed overload
      // returns false for null.
      return Equals(other as CoreTypeProperties);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoreTypeProperties other) {
      // A null argument is never equal, even to an instance whose fields are all zero.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance: skip the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in field-number order and stops at the first mismatch, so two
      // instances are equal exactly when all sixteen values match.
      if (Gold != other.Gold) return false;
      if (GoldEquip != other.GoldEquip) return false;
      if (AttackSpeed != other.AttackSpeed) return false;
      if (AttackSpeedEquip != other.AttackSpeedEquip) return false;
      if (Damage != other.Damage) return false;
      if (DamageEquip != other.DamageEquip) return false;
      if (MoveSpeed != other.MoveSpeed) return false;
      if (MoveSpeedEquip != other.MoveSpeedEquip) return false;
      if (Diamond != other.Diamond) return false;
      if (DiamondEquip != other.DiamondEquip) return false;
      if (LuckOfMiner != other.LuckOfMiner) return false;
      if (Quality != other.Quality) return false;
      if (LuckOfChest != other.LuckOfChest) return false;
      if (OfflineIncome != other.OfflineIncome) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      if (SkillAdd != other.SkillAdd) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each nonzero field. A zero field contributes nothing,
      // the same as leaving it out. Because Equals compares the same fields, equal instances
      // always produce equal hashes.
      int hash = 1;
      if (Gold != 0) hash ^= Gold.GetHashCode();
      if (GoldEquip != 0) hash ^= GoldEquip.GetHashCode();
      if (AttackSpeed != 0) hash ^= AttackSpeed.GetHashCode();
      if (AttackSpeedEquip != 0) hash ^= AttackSpeedEquip.GetHashCode();
      if (Damage != 0) hash ^= Damage.GetHashCode();
      if (DamageEquip != 0) hash ^= DamageEquip.GetHashCode();
      if (MoveSpeed != 0) hash ^= MoveSpeed.GetHashCode();
      if (MoveSpeedEquip != 0) hash ^= MoveSpeedEquip.GetHashCode();
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      if (DiamondEquip != 0) hash ^= DiamondEquip.GetHashCode();
      if (LuckOfMiner != 0) hash ^= LuckOfMiner.GetHashCode();
      if (Quality != 0) hash ^= Quality.GetHashCode();
      if (LuckOfChest != 0) hash ^= LuckOfChest.GetHashCode();
      if (OfflineIncome != 0) hash ^= OfflineIncome.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      if (SkillAdd != 0) hash ^= SkillAdd.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logging and debugging. It is not the binary format that WriteTo
      // produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is never written, so a reader sees only the fields that differ from the default. For
      // example, with only Gold = 5 set, the output is the two bytes 8, 5.
      if (Gold != 0) {
        output.WriteRawTag(8);
        // Writes a varint. A negative int32 is sign-extended to 64 bits and always takes 10 bytes.
        output.WriteInt32(Gold);
      }
      if (GoldEquip != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GoldEquip);
      }
      if (AttackSpeed != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AttackSpeed);
      }
      if (AttackSpeedEquip != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(AttackSpeedEquip);
      }
      if (Damage != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Damage);
      }
      if (DamageEquip != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(DamageEquip);
      }
      if (MoveSpeed != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(MoveSpeed);
      }
      if (MoveSpeedEquip != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(MoveSpeedEquip);
      }
      if (Diamond != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Diamond);
      }
      if (DiamondEquip != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(DiamondEquip);
      }
      if (LuckOfMiner != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(LuckOfMiner);
      }
      if (Quality != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Quality);
      }
      if (LuckOfChest != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(LuckOfChest);
      }
      if (OfflineIncome != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(OfflineIncome);
      }
      if (MagicCaveNum != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(MagicCaveNum);
      }
      if (SkillAdd != 0) {
        // The two-byte varint form of tag 128, which is field 16 with varint wire type.
        // CalculateSize counts these as 2 bytes.
        output.WriteRawTag(128, 1);
        output.WriteInt32(SkillAdd);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds one tag byte plus the varint length for each nonzero field. For example, Gold = 300
      // encodes as 2 varint bytes and counts 3 in total, while Gold = -1 counts 1 + 10 = 11.
      int size = 0;
      if (Gold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gold);
      }
      if (GoldEquip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldEquip);
      }
      if (AttackSpeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttackSpeed);
      }
      if (AttackSpeedEquip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttackSpeedEquip);
      }
      if (Damage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Damage);
      }
      if (DamageEquip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DamageEquip);
      }
      if (MoveSpeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MoveSpeed);
      }
      if (MoveSpeedEquip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MoveSpeedEquip);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (DiamondEquip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondEquip);
      }
      if (LuckOfMiner != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LuckOfMiner);
      }
      if (Quality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      if (LuckOfChest != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LuckOfChest);
      }
      if (OfflineIncome != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OfflineIncome);
      }
      if (MagicCaveNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      if (SkillAdd != 0) {
        // The tag takes 2 bytes here, matching WriteRawTag(128, 1) in WriteTo. Any mismatch would
        // make the computed size differ from the bytes actually written.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SkillAdd);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoreTypeProperties other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite the current ones, so merging can never reset a field to
      // zero. For example, if this has Gold = 7 and other has Gold = 0, Gold stays 7.
      if (other.Gold != 0) {
        Gold = other.Gold;
      }
      if (other.GoldEquip != 0) {
        GoldEquip = other.GoldEquip;
      }
      if (other.AttackSpeed != 0) {
        AttackSpeed = other.AttackSpeed;
      }
      if (other.AttackSpeedEquip != 0) {
        AttackSpeedEquip = other.AttackSpeedEquip;
      }
      if (other.Damage != 0) {
        Damage = other.Damage;
      }
      if (other.DamageEquip != 0) {
        DamageEquip = other.DamageEquip;
      }
      if (other.MoveSpeed != 0) {
        MoveSpeed = other.MoveSpeed;
      }
      if (other.MoveSpeedEquip != 0) {
        MoveSpeedEquip = other.MoveSpeedEquip;
      }
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
      if (other.DiamondEquip != 0) {
        DiamondEquip = other.DiamondEquip;
      }
      if (other.LuckOfMiner != 0) {
        LuckOfMiner = other.LuckOfMiner;
      }
      if (other.Quality != 0) {
        Quality = other.Quality;
      }
      if (other.LuckOfChest != 0) {
        LuckOfChest = other.LuckOfChest;
      }
      if (other.OfflineIncome != 0) {
        OfflineIncome = other.OfflineIncome;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
      if (other.SkillAdd != 0) {
        SkillAdd = other.SkillAdd;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Every field present is
      // applied on top of whatever values this instance already holds.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags, including a known field number arriving with a different wire type, are
          // skipped whole. The rest of the message is still read, and nothing is kept from the
          // skipped field.
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint. If the same tag appears more than once, the last value
          // read wins.
          case 8: {
            Gold = input.ReadInt32();
            break;
          }
          case 16: {
            GoldEquip = input.ReadInt32();
            break;
          }
          case 24: {
            AttackSpeed = input.ReadInt32();
            break;
          }
          case 32: {
            AttackSpeedEquip = input.ReadInt32();
            break;
          }
          case 40: {
            Damage = input.ReadInt32();
            break;
          }
          case 48: {
            DamageEquip = input.ReadInt32();
            break;
          }
          case 56: {
            MoveSpeed = input.ReadInt32();
            break;
          }
          case 64: {
            MoveSpeedEquip = input.ReadInt32();
            break;
          }
          case 72: {
            Diamond = input.ReadInt32();
            break;
          }
          case 80: {
            DiamondEquip = input.ReadInt32();
            break;
          }
          case 88: {
            LuckOfMiner = input.ReadInt32();
            break;
          }
          case 96: {
            Quality = input.ReadInt32();
            break;
          }
          case 104: {
            LuckOfChest = input.ReadInt32();
            break;
          }
          case 112: {
            OfflineIncome = input.ReadInt32();
            break;
          }
          case 120: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
          // ReadTag returns the decoded varint, so the two-byte tag 128, 1 arrives here as 128.
          case 128: {
            SkillAdd = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Four double stats numbered 1 to 4 and a repeated int32 list numbered 5. The list is written in
  /// packed form but can be read in packed or unpacked form.
  /// </summary>
  public sealed class MinerConfig : pb::IMessage<MinerConfig> {
    private static readonly pb::MessageParser<MinerConfig> _parser = new pb::MessageParser<MinerConfig>(() => new MinerConfig());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MinerConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects the second message type in ConfigReflection's file descriptor.
      get { return global::Protocol.ConfigReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MinerConfig() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MinerConfig(MinerConfig other) : this() {
      attack_ = other.attack_;
      walkSpeed_ = other.walkSpeed_;
      attackSpeed_ = other.attackSpeed_;
      attackRange_ = other.attackRange_;
      // The list is cloned rather than shared, so adding to or removing from the copy's StarValue
      // leaves the original unchanged.
      starValue_ = other.starValue_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MinerConfig Clone() {
      return new MinerConfig(this);
    }

    /// <summary>
    /// Doubles use wire type 1 (fixed 64-bit), so field 1 has tag (1 &lt;&lt; 3) | 1 = 9, and every
    /// nonzero value takes exactly 8 bytes.
    /// </summary>
    public const int AttackFieldNumber = 1;
    private double attack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Attack {
      get { return attack_; }
      set {
        attack_ = value;
      }
    }

    public const int WalkSpeedFieldNumber = 2;
    private double walkSpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double WalkSpeed {
      get { return walkSpeed_; }
      set {
        walkSpeed_ = value;
      }
    }

    public const int AttackSpeedFieldNumber = 3;
    private double attackSpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AttackSpeed {
      get { return attackSpeed_; }
      set {
        attackSpeed_ = value;
      }
    }

    public const int AttackRangeFieldNumber = 4;
    private double attackRange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AttackRange {
      get { return attackRange_; }
      set {
        attackRange_ = value;
      }
    }

    public const int StarValueFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, the length-delimited wire type. It makes WriteTo emit all list
    /// elements as a single packed block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_starValue_codec
        = pb::FieldCodec.ForInt32(42);
    /// <summary>
    /// Readonly and exposed without a setter: callers change the list's contents in place and
    /// cannot replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<int> starValue_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> StarValue {
      get { return starValue_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MinerConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MinerConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Attack != other.Attack) return false;
      if (WalkSpeed != other.WalkSpeed) return false;
      if (AttackSpeed != other.AttackSpeed) return false;
      if (AttackRange != other.AttackRange) return false;
      // RepeatedField equality compares the count and then the elements in order, so the lists [1,
      // 2] and [2, 1] are not equal.
      if(!starValue_.Equals(other.starValue_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Uses the same zero-skip rule as the int fields, with 0D as the default value for doubles.
      if (Attack != 0D) hash ^= Attack.GetHashCode();
      if (WalkSpeed != 0D) hash ^= WalkSpeed.GetHashCode();
      if (AttackSpeed != 0D) hash ^= AttackSpeed.GetHashCode();
      if (AttackRange != 0D) hash ^= AttackRange.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty.
      hash ^= starValue_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Attack != 0D) {
        // Tag 9 is followed by the 8 raw little-endian bytes of the double.
        output.WriteRawTag(9);
        output.WriteDouble(Attack);
      }
      if (WalkSpeed != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(WalkSpeed);
      }
      if (AttackSpeed != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(AttackSpeed);
      }
      if (AttackRange != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(AttackRange);
      }
      // Writes tag 42, then the byte length, then each element as a varint. An empty list writes
      // nothing.
      starValue_.WriteTo(output, _repeated_starValue_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Attack != 0D) {
        // One tag byte plus a fixed 8-byte payload, whatever the value.
        size += 1 + 8;
      }
      if (WalkSpeed != 0D) {
        size += 1 + 8;
      }
      if (AttackSpeed != 0D) {
        size += 1 + 8;
      }
      if (AttackRange != 0D) {
        size += 1 + 8;
      }
      // Packed size is the tag, the length varint and the element varints. For example, [1, 2, 3]
      // counts 1 + 1 + 3 = 5 bytes, and an empty list counts 0.
      size += starValue_.CalculateSize(_repeated_starValue_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MinerConfig other) {
      if (other == null) {
        return;
      }
      if (other.Attack != 0D) {
        Attack = other.Attack;
      }
      if (other.WalkSpeed != 0D) {
        WalkSpeed = other.WalkSpeed;
      }
      if (other.AttackSpeed != 0D) {
        AttackSpeed = other.AttackSpeed;
      }
      if (other.AttackRange != 0D) {
        AttackRange = other.AttackRange;
      }
      // Star values are appended, not replaced. For example, merging [3] into [1, 2] gives [1, 2,
      // 3], while the four doubles are overwritten only when the incoming value is nonzero.
      starValue_.Add(other.starValue_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 9: {
            Attack = input.ReadDouble();
            break;
          }
          case 17: {
            WalkSpeed = input.ReadDouble();
            break;
          }
          case 25: {
            AttackSpeed = input.ReadDouble();
            break;
          }
          case 33: {
            AttackRange = input.ReadDouble();
            break;
          }
          // Accepts both the packed form (tag 42) and one element per tag (tag 40, field 5 as a
          // varint). Either form appends to the existing list.
          case 42:
          case 40: {
            starValue_.AddEntriesFrom(input, _repeated_starValue_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Three int32 fields numbered 1 to 3, with no lists and no two-byte tags. The read, write and
  /// merge rules are the same as for CoreTypeProperties.
  /// </summary>
  public sealed class SkillConfig : pb::IMessage<SkillConfig> {
    private static readonly pb::MessageParser<SkillConfig> _parser = new pb::MessageParser<SkillConfig>(() => new SkillConfig());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SkillConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects the third message type in ConfigReflection's file descriptor.
      get { return global::Protocol.ConfigReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillConfig() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillConfig(SkillConfig other) : this() {
      // All three fields are ints, so the copy is fully independent of the source.
      cd_ = other.cd_;
      unlockLevel_ = other.unlockLevel_;
      value_ = other.value_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillConfig Clone() {
      return new SkillConfig(this);
    }

    public const int CdFieldNumber = 1;
    private int cd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cd {
      get { return cd_; }
      set {
        cd_ = value;
      }
    }

    public const int UnlockLevelFieldNumber = 2;
    private int unlockLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UnlockLevel {
      get { return unlockLevel_; }
      set {
        unlockLevel_ = value;
      }
    }

    public const int ValueFieldNumber = 3;
    private int value_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SkillConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SkillConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Cd != other.Cd) return false;
      if (UnlockLevel != other.UnlockLevel) return false;
      if (Value != other.Value) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero field adds nothing to the hash. For example, an instance with every field zero
      // hashes to 1.
      if (Cd != 0) hash ^= Cd.GetHashCode();
      if (UnlockLevel != 0) hash ^= UnlockLevel.GetHashCode();
      if (Value != 0) hash ^= Value.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8, 16 and 24 are fields 1, 2 and 3 with the varint wire type. A zero value writes
      // nothing.
      if (Cd != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Cd);
      }
      if (UnlockLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UnlockLevel);
      }
      if (Value != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Value);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Cd != 0) {
        // Each nonzero field costs one tag byte plus its varint length. For example, Cd = 10,
        // UnlockLevel = 0 and Value = 200 give 2 + 0 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cd);
      }
      if (UnlockLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnlockLevel);
      }
      if (Value != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SkillConfig other) {
      if (other == null) {
        return;
      }
      // Zero in the source never overwrites, so a value already set here survives a merge from a
      // default instance.
      if (other.Cd != 0) {
        Cd = other.Cd;
      }
      if (other.UnlockLevel != 0) {
        UnlockLevel = other.UnlockLevel;
      }
      if (other.Value != 0) {
        Value = other.Value;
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
          // A repeated tag overwrites the earlier value. Tags that do not match a case are skipped
          // by the default branch.
          case 8: {
            Cd = input.ReadInt32();
            break;
          }
          case 16: {
            UnlockLevel = input.ReadInt32();
            break;
          }
          case 24: {
            Value = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
