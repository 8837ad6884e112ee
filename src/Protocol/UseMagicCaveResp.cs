/*
 * Protocol Buffers response holding an embedded BaseResponse Br (field 1) and three int32 fields,
 * EventType, Quality and MagicCaveNum (fields 2 to 4). Copying, equality, hashing, writing, sizing
 * and both MergeFrom overloads handle these four fields in the same order, and each int field
 * counts as unset when it is 0. Clone deep-copies Br, and both MergeFrom overloads merge into it
 * rather than replace it. The ints take the latest nonzero value from another message, or the last
 * value read from input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///正常使用能量石 回复
  /// </summary>
  public sealed class UseMagicCaveResp : pb::IMessage<UseMagicCaveResp> {
    private static readonly pb::MessageParser<UseMagicCaveResp> _parser = new pb::MessageParser<UseMagicCaveResp>(() => new UseMagicCaveResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UseMagicCaveResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the message descriptor at index 28 of GsReflection.Descriptor.MessageTypes.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseMagicCaveResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseMagicCaveResp(UseMagicCaveResp other) : this() {
      // Br is cloned, so the copy owns its own sub-message; the three ints are copied by value.
      Br = other.br_ != null ? other.Br.Clone() : null;
      eventType_ = other.eventType_;
      quality_ = other.quality_;
      magicCaveNum_ = other.magicCaveNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UseMagicCaveResp Clone() {
      return new UseMagicCaveResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    /// <summary>
    /// May be null, in which case field 1 is left off the wire and counts as absent.
    /// </summary>
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "event_type" field.</summary>
    public const int EventTypeFieldNumber = 2;
    private int eventType_;
    /// <summary>
    ///事件类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventType {
      get { return eventType_; }
      set {
        eventType_ = value;
      }
    }

    /// <summary>Field number for the "quality" field.</summary>
    public const int QualityFieldNumber = 3;
    private int quality_;
    /// <summary>
    ///品质
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quality {
      get { return quality_; }
      set {
        quality_ = value;
      }
    }

    /// <summary>Field number for the "magic_cave_num" field.</summary>
    public const int MagicCaveNumFieldNumber = 4;
    private int magicCaveNum_;
    /// <summary>
    ///能量石数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UseMagicCaveResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UseMagicCaveResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order, and the first mismatch returns false.
      if (!object.Equals(Br, other.Br)) return false;
      if (EventType != other.EventType) return false;
      if (Quality != other.Quality) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      // Each zero int is left out of the hash. For example, with Br null, EventType 3 and the
      // other ints 0, the hash is 1 ^ 3 = 2, since an int hashes to its own value.
      if (EventType != 0) hash ^= EventType.GetHashCode();
      if (Quality != 0) hash ^= Quality.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (EventType != 0) {
        // Tags 16, 24 and 32 are fields 2, 3 and 4 shifted left three bits with wire type 0
        // (varint).
        output.WriteRawTag(16);
        output.WriteInt32(EventType);
      }
      if (Quality != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Quality);
      }
      if (MagicCaveNum != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MagicCaveNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // Each present field costs one tag byte plus its encoded length. For example, EventType 2
        // and Quality 300 with everything else unset give (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (EventType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventType);
      }
      if (Quality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      if (MagicCaveNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UseMagicCaveResp other) {
      if (other == null) {
        return;
      }
      // Br from other is merged into this message's Br, which is first allocated empty if missing.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // A zero int in other means unset and never clears a value here; for example, merging
      // Quality 0 onto Quality 4 keeps 4.
      if (other.EventType != 0) {
        EventType = other.EventType;
      }
      if (other.Quality != 0) {
        Quality = other.Quality;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            // Field 1 may appear more than once, and each occurrence merges into the same Br.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            // For the int fields, the last value read wins, including an explicit 0 sent on the
            // wire.
            EventType = input.ReadInt32();
            break;
          }
          case 24: {
            Quality = input.ReadInt32();
            break;
          }
          case 32: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
