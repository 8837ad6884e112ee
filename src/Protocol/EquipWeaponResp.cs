/*
 * Wraps one embedded Protocol.BaseResponse, Br, as a Protocol Buffers response. When Br is
 * non-null, it is written under field number 1 as a length-delimited sub-message.
 * MergeFrom(CodedInputStream) creates the sub-message the first time it sees the field and merges
 * any later occurrences into it. Clone deep-copies Br, while MergeFrom(EquipWeaponResp) merges the
 * other message's Br into this one's, allocating it first if absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///装备回复
  /// </summary>
  public sealed class EquipWeaponResp : pb::IMessage<EquipWeaponResp> {
    private static readonly pb::MessageParser<EquipWeaponResp> _parser = new pb::MessageParser<EquipWeaponResp>(() => new EquipWeaponResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EquipWeaponResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the message descriptor at index 26 of GsReflection.Descriptor.MessageTypes.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipWeaponResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipWeaponResp(EquipWeaponResp other) : this() {
      // Br is cloned rather than shared, so edits to the copy's Br do not reach the source; a null
      // Br stays null.
      Br = other.br_ != null ? other.Br.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipWeaponResp Clone() {
      return new EquipWeaponResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    /// <summary>
    ///基础信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EquipWeaponResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EquipWeaponResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The static object.Equals treats two nulls as equal and a single null as unequal before it
      // calls BaseResponse.Equals.
      if (!object.Equals(Br, other.Br)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A null Br leaves the hash at 1.
      if (br_ != null) hash ^= Br.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 is (1 << 3) | 2, meaning field 1 with wire type 2 (length-delimited);
        // WriteMessage then writes the sub-message's length and bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // The size is one tag byte plus ComputeMessageSize, which counts the length prefix along
        // with the sub-message's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EquipWeaponResp other) {
      if (other == null) {
        return;
      }
      // Br is merged, not replaced: fields already set here survive unless other.Br sets them.
      // When this message has no Br yet, an empty BaseResponse is allocated first.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            // An existing Br is reused, so when field 1 appears more than once, each occurrence
            // merges into the same object.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
