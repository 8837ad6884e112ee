/*
 * Protobuf message for the reply to a miner sale: an optional BaseResponse, a 64-bit diamond count
 * and a repeated list of ints. WriteTo and CalculateSize must agree field for field, because
 * CalculateSize gives the byte count that WriteTo produces. MergeFrom(CodedInputStream) reads the
 * stream tag by tag into the same three fields that the copy constructor and Clone deep-copy.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Protocol {

  /// <summary>
  /// 出售低阶矿卡（名额直接释放出来）
  /// </summary>
  public sealed class SellMinerResp : pb::IMessage<SellMinerResp> {
    /// <summary>
    /// The parser's factory makes a fresh empty instance for each parse, so parsed messages share
    /// no state.
    /// </summary>
    private static readonly pb::MessageParser<SellMinerResp> _parser = new pb::MessageParser<SellMinerResp>(() => new SellMinerResp());
    public static pb::MessageParser<SellMinerResp> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 57 is this message's position in the GsReflection descriptor's message list, so it
      // must match that list's order.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellMinerResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellMinerResp(SellMinerResp other) : this() {
      // Br is cloned rather than shared, so changing the copy's Br leaves the source untouched; a
      // null Br stays null.
      Br = other.br_ != null ? other.Br.Clone() : null;
      diamond_ = other.diamond_;
      soldMiners_ = other.soldMiners_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellMinerResp Clone() {
      return new SellMinerResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    private BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 2;
    private long diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "sold_miners" field.</summary>
    public const int SoldMinersFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_soldMiners_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> soldMiners_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///售出领克的最大阶数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> SoldMiners {
      get { return soldMiners_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SellMinerResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SellMinerResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Br, other.Br)) return false;
      if (Diamond != other.Diamond) return false;
      // RepeatedField equality compares element by element in order, so the same ints in another
      // order are not equal.
      if(!soldMiners_.Equals(other.soldMiners_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      // A Diamond of 0 is skipped, matching WriteTo, where 0 is never written and so reads back
      // the same as an absent field.
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      hash ^= soldMiners_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 is field 1 with wire type 2 (1<<3|2), a length-prefixed embedded message.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (Diamond != 0L) {
        // Tag 16 is field 2 with wire type 0 (2<<3|0), a varint.
        output.WriteRawTag(16);
        output.WriteInt64(Diamond);
      }
      soldMiners_.WriteTo(output, _repeated_soldMiners_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // Each tag fits in one byte because field numbers 1 to 3 give tags below 128, hence the
        // added 1.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (Diamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      size += soldMiners_.CalculateSize(_repeated_soldMiners_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SellMinerResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // An existing Br is merged into field by field rather than replaced.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // Only a nonzero Diamond overwrites, so merging a message whose Diamond is 0 cannot reset
      // this one to 0.
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      // Repeated values are appended after the existing ones, not substituted.
      soldMiners_.Add(other.soldMiners_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept, so they are lost if the message is written
            // again.
            input.SkipLastField();
            break;
          case 10: {
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            // ReadMessage merges into br_, so a second occurrence of field 1 combines with the
            // first.
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            Diamond = input.ReadInt64();
            break;
          }
          case 26:
          // Tag 24 (3<<3|0) is the unpacked varint form; both it and packed tag 26 are accepted
          // and appended.
          case 24: {
            soldMiners_.AddEntriesFrom(input, _repeated_soldMiners_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
