/*
 * Carries one int32 field, CoreType, as a Protocol Buffers request message. WriteTo and
 * CalculateSize encode it under field number 1, and MergeFrom(CodedInputStream) decodes it back
 * into an instance that the shared static Parser creates. A value of 0 is never written, so an
 * absent field reads back as 0, and equality and hashing treat it the same way.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///装备建造大炮
  /// </summary>
  public sealed class EquipWeaponReq : pb::IMessage<EquipWeaponReq> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory lambda creates an empty message,
    /// which parsing then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<EquipWeaponReq> _parser = new pb::MessageParser<EquipWeaponReq>(() => new EquipWeaponReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EquipWeaponReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the message descriptor at index 25 of GsReflection.Descriptor.MessageTypes.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipWeaponReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipWeaponReq(EquipWeaponReq other) : this() {
      // Copying the one int field gives a full independent copy, because the message holds no
      // reference fields.
      coreType_ = other.coreType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipWeaponReq Clone() {
      return new EquipWeaponReq(this);
    }

    /// <summary>Field number for the "core_type" field.</summary>
    public const int CoreTypeFieldNumber = 1;
    private int coreType_;
    /// <summary>
    ///装备类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoreType {
      get { return coreType_; }
      set {
        coreType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EquipWeaponReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EquipWeaponReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CoreType != other.CoreType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero is skipped, so an unset field and an explicit 0 hash alike; for example, CoreType 0
      // yields hash 1.
      if (CoreType != 0) hash ^= CoreType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Follows the proto3 scalar default: 0 is left off the wire, so a message with CoreType 0
      // serializes to zero bytes.
      if (CoreType != 0) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(CoreType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CoreType != 0) {
        // The size is one byte for tag 8 plus the varint length of the value. For example,
        // CoreType 5 costs 1 + 1 = 2 bytes, while a negative int32 costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoreType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EquipWeaponReq other) {
      if (other == null) {
        return;
      }
      // Only a nonzero value overwrites, so merging a message whose CoreType is 0 leaves this
      // one's value unchanged.
      if (other.CoreType != 0) {
        CoreType = other.CoreType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped rather than stored, and so is field 1 sent with any wire
            // type other than varint.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            CoreType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
