/*
 * Holds one integer, SelectIndex, and converts it to and from the protobuf wire format. WriteTo
 * and CalculateSize include the field only when it is non-zero. MergeFrom either reads the field
 * from a stream or copies it from another instance. Equality, hashing and cloning all use this
 * single field.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Protocol {
  public sealed class MagicCaveSelectReq : IMessage<MagicCaveSelectReq>, IEquatable<MagicCaveSelectReq>, IDeepCloneable<MagicCaveSelectReq> {
    /// <summary>Field number for the "selectIndex" field.</summary>
    public const int SelectIndexFieldNumber = 1;
    /// <summary>
    /// Shared parser whose factory creates a fresh empty instance for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly MessageParser<MagicCaveSelectReq> _parser = new MessageParser<MagicCaveSelectReq>(() => new MagicCaveSelectReq());
    private int selectIndex_;
    [DebuggerNonUserCode]
    public MagicCaveSelectReq() {
    }

    [DebuggerNonUserCode]
    public MagicCaveSelectReq(MagicCaveSelectReq other) : this() {
      selectIndex_ = other.selectIndex_;
    }

    [DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public static MessageParser<MagicCaveSelectReq> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static MessageDescriptor Descriptor {
      // Index 29 selects this message's entry in the message list of the GsReflection descriptor.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[29]; }
    }

    [DebuggerNonUserCode]
    public MagicCaveSelectReq Clone() {
      return new MagicCaveSelectReq(this);
    }

    [DebuggerNonUserCode]
    public int SelectIndex {
      get { return selectIndex_; }
      set {
        selectIndex_ = value;
      }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as MagicCaveSelectReq);
    }

    [DebuggerNonUserCode]
    public bool Equals(MagicCaveSelectReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SelectIndex != other.SelectIndex) return false;
      return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Zero is skipped, so an unset index and an explicit zero hash the same; for SelectIndex 5
      // the result is 1 ^ 5 = 4.
      if (SelectIndex != 0) hash ^= SelectIndex.GetHashCode();
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output) {
      if (SelectIndex != 0) {
        // Tag 8 is field 1 with the varint wire type (1 << 3 | 0). Zero is never written, so it
        // round-trips as absent and reads back as 0.
        output.WriteRawTag(8);
        output.WriteInt32(SelectIndex);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (SelectIndex != 0) {
        // The tag takes one byte and the value is a varint, so an index of 300 costs 2 bytes for a
        // total of 3, and a negative index costs 10 bytes for a total of 11.
        size += 1 + CodedOutputStream.ComputeInt32Size(SelectIndex);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(MagicCaveSelectReq other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so merging from an instance holding 0 leaves the current
      // index unchanged.
      if (other.SelectIndex != 0) {
        SelectIndex = other.SelectIndex;
      }
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept, so they are absent if this instance is
            // written out again.
            input.SkipLastField();
            break;
          case 8: {
            SelectIndex = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
