#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// The request has no fields, so every member below reduces to a constant, a no-op or a skip.
  /// </summary>
  public sealed class OfflineRewardReq : pb::IMessage<OfflineRewardReq> {
    /// <summary>
    /// Parser builds each new instance through this factory and then merges the incoming bytes into
    /// it.
    /// </summary>
    private static readonly pb::MessageParser<OfflineRewardReq> _parser = new pb::MessageParser<OfflineRewardReq>(() => new OfflineRewardReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfflineRewardReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfflineRewardReq(OfflineRewardReq other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OfflineRewardReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at position 86 in the message list of GsReflection's descriptor, and
      // reflection-based code such as JsonFormatter describes the message by whatever sits there.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[86]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfflineRewardReq Clone() {
      return new OfflineRewardReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OfflineRewardReq);
    }

    /// <summary>
    /// With no fields to compare, any two non-null requests are equal, even distinct instances, and
    /// only null gives false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OfflineRewardReq other) {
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
      // A constant hash keeps GetHashCode consistent with Equals, under which every non-null
      // request is equal.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Nothing is written, so a serialized request is zero bytes long, which matches CalculateSize
    /// returning 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OfflineRewardReq other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of input, which ends the loop. Every tag read here belongs to
      // a field this type does not define, and SkipLastField discards its payload, so nothing from
      // the input is kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  public sealed class OfflineRewardResp : pb::IMessage<OfflineRewardResp> {
    private static readonly pb::MessageParser<OfflineRewardResp> _parser = new pb::MessageParser<OfflineRewardResp>(() => new OfflineRewardResp());
    /// <summary>
    /// Field 1. A null value means absent, and the field is then omitted when writing.
    /// </summary>
    private BaseResponse br_;
    public const int BrFieldNumber = 1;

    private long goldValue_;
    public const int GoldValueFieldNumber = 2;

    private int goldPower_;
    public const int GoldPowerFieldNumber = 3;

    private long diamond_;
    public const int DiamondFieldNumber = 4;

    /// <summary>
    /// 42 is the full wire tag for field 5, (5 &lt;&lt; 3) | 2, where wire type 2 marks a
    /// length-delimited nested message. Chests use 58 = (7 &lt;&lt; 3) | 2 in the same way.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.MinerData> _repeated_miners_codec
        = pb::FieldCodec.ForMessage(42, global::Protocol.MinerData.Parser);
    /// <summary>
    /// Readonly and created once, so copying, merging and parsing all add to this list rather than
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.MinerData> miners_ = new pbc::RepeatedField<global::Protocol.MinerData>();
    public const int MinersFieldNumber = 5;

    private int soldMinerCnt_;
    public const int SoldMinerCntFieldNumber = 6;

    private static readonly pb::FieldCodec<global::Protocol.ChestData> _repeated_chests_codec
        = pb::FieldCodec.ForMessage(58, global::Protocol.ChestData.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ChestData> chests_ = new pbc::RepeatedField<global::Protocol.ChestData>();
    public const int ChestsFieldNumber = 7;

    private int soldChestCnt_;
    public const int SoldChestCntFieldNumber = 8;

    private int magicCaveNum_;
    public const int MagicCaveNumFieldNumber = 9;

    private int minute_;
    public const int MinuteFieldNumber = 10;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfflineRewardResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfflineRewardResp(OfflineRewardResp other) : this() {
      // Br is copied through its own Clone when present and stays null otherwise.
      Br = other.br_ != null ? other.Br.Clone() : null;
      goldValue_ = other.goldValue_;
      goldPower_ = other.goldPower_;
      diamond_ = other.diamond_;
      // RepeatedField.Clone gives the copy its own list objects, so adding to or removing from the
      // copy's lists leaves the source's lists unchanged.
      miners_ = other.miners_.Clone();
      soldMinerCnt_ = other.soldMinerCnt_;
      chests_ = other.chests_.Clone();
      soldChestCnt_ = other.soldChestCnt_;
      magicCaveNum_ = other.magicCaveNum_;
      minute_ = other.minute_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OfflineRewardResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 87 in the same descriptor list, the entry after the request's 86.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[87]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfflineRewardResp Clone() {
      return new OfflineRewardResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseResponse Br {
      get { return br_; }
      // Assigning null clears the nested message, which then drops out of WriteTo, CalculateSize
      // and GetHashCode.
      set {
        br_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GoldValue {
      get { return goldValue_; }
      set {
        goldValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GoldPower {
      get { return goldPower_; }
      set {
        goldPower_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>
    /// No setter exists because the backing list is readonly; callers fill or clear it in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.MinerData> Miners {
      get { return miners_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SoldMinerCnt {
      get { return soldMinerCnt_; }
      set {
        soldMinerCnt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ChestData> Chests {
      get { return chests_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SoldChestCnt {
      get { return soldChestCnt_; }
      set {
        soldChestCnt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MagicCaveNum {
      get { return magicCaveNum_; }
      set {
        magicCaveNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Minute {
      get { return minute_; }
      set {
        minute_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OfflineRewardResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OfflineRewardResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null Br values as equal and otherwise defers to Br's own Equals.
      if (!object.Equals(Br, other.Br)) return false;
      if (GoldValue != other.GoldValue) return false;
      if (GoldPower != other.GoldPower) return false;
      if (Diamond != other.Diamond) return false;
      // RepeatedField.Equals compares elements pairwise in order, so the same miners in a
      // different order make two responses unequal.
      if(!miners_.Equals(other.miners_)) return false;
      if (SoldMinerCnt != other.SoldMinerCnt) return false;
      if(!chests_.Equals(other.chests_)) return false;
      if (SoldChestCnt != other.SoldChestCnt) return false;
      if (MagicCaveNum != other.MagicCaveNum) return false;
      if (Minute != other.Minute) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Scalars holding zero are skipped, which changes nothing because they would XOR in 0. A
      // null Br is likewise skipped.
      if (br_ != null) hash ^= Br.GetHashCode();
      if (GoldValue != 0L) hash ^= GoldValue.GetHashCode();
      if (GoldPower != 0) hash ^= GoldPower.GetHashCode();
      if (Diamond != 0L) hash ^= Diamond.GetHashCode();
      hash ^= miners_.GetHashCode();
      if (SoldMinerCnt != 0) hash ^= SoldMinerCnt.GetHashCode();
      hash ^= chests_.GetHashCode();
      if (SoldChestCnt != 0) hash ^= SoldChestCnt.GetHashCode();
      if (MagicCaveNum != 0) hash ^= MagicCaveNum.GetHashCode();
      if (Minute != 0) hash ^= Minute.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number, each as a one-byte tag followed by its
      // value. Tag 10 is (1 << 3) | 2, a length-delimited nested message.
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (GoldValue != 0L) {
        // Tag 16 is (2 << 3) | 0: field 2 encoded as a varint.
        output.WriteRawTag(16);
        output.WriteInt64(GoldValue);
      }
      if (GoldPower != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GoldPower);
      }
      if (Diamond != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Diamond);
      }
      // Writes each miner as tag 42, a length, then the message bytes. An empty list writes
      // nothing.
      miners_.WriteTo(output, _repeated_miners_codec);
      if (SoldMinerCnt != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(SoldMinerCnt);
      }
      chests_.WriteTo(output, _repeated_chests_codec);
      if (SoldChestCnt != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(SoldChestCnt);
      }
      if (MagicCaveNum != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(MagicCaveNum);
      }
      if (Minute != 0) {
        // Tag 80 is (10 << 3) | 0. It is still below 128, so it fits in a single varint byte like
        // the others.
        output.WriteRawTag(80);
        output.WriteInt32(Minute);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly what WriteTo emits, because a parent writing this as a nested message
      // uses this number as its length prefix. For example, GoldValue 300 alone costs 1 tag byte
      // plus 2 varint bytes, 3 in total.
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (GoldValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldValue);
      }
      if (GoldPower != 0) {
        // A negative int32 is sign-extended to 64 bits as a varint, so GoldPower -1 takes 10 bytes
        // plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldPower);
      }
      if (Diamond != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Diamond);
      }
      // The list's size covers a tag, a length prefix and the body for every element, through the
      // same codec WriteTo uses.
      size += miners_.CalculateSize(_repeated_miners_codec);
      if (SoldMinerCnt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoldMinerCnt);
      }
      size += chests_.CalculateSize(_repeated_chests_codec);
      if (SoldChestCnt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoldChestCnt);
      }
      if (MagicCaveNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicCaveNum);
      }
      if (Minute != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minute);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OfflineRewardResp other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Br is merged into an existing or newly created BaseResponse rather than replaced, so
      // fields already set in this Br survive.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // A non-zero scalar in other overwrites this one, while a zero leaves it alone, so a merge
      // can never reset a field to 0.
      if (other.GoldValue != 0L) {
        GoldValue = other.GoldValue;
      }
      if (other.GoldPower != 0) {
        GoldPower = other.GoldPower;
      }
      if (other.Diamond != 0L) {
        Diamond = other.Diamond;
      }
      // Appends other's entries after the existing ones, so merging the same response in twice
      // doubles the miners and chests.
      miners_.Add(other.miners_);
      if (other.SoldMinerCnt != 0) {
        SoldMinerCnt = other.SoldMinerCnt;
      }
      chests_.Add(other.chests_);
      if (other.SoldChestCnt != 0) {
        SoldChestCnt = other.SoldChestCnt;
      }
      if (other.MagicCaveNum != 0) {
        MagicCaveNum = other.MagicCaveNum;
      }
      if (other.Minute != 0) {
        Minute = other.Minute;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag by tag until ReadTag returns 0 at end of input. Listing default first does not
      // affect matching: any tag not named below is skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Repeated occurrences of field 1 merge into the same br_ rather than replacing it.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            // Scalars are overwritten, so if a field appears more than once in the input, the last
            // value wins.
            GoldValue = input.ReadInt64();
            break;
          }
          case 24: {
            GoldPower = input.ReadInt32();
            break;
          }
          case 32: {
            Diamond = input.ReadInt64();
            break;
          }
          case 42: {
            // Each tag-42 occurrence appends one MinerData, and chests at tag 58 work the same
            // way.
            miners_.AddEntriesFrom(input, _repeated_miners_codec);
            break;
          }
          case 48: {
            SoldMinerCnt = input.ReadInt32();
            break;
          }
          case 58: {
            chests_.AddEntriesFrom(input, _repeated_chests_codec);
            break;
          }
          case 64: {
            SoldChestCnt = input.ReadInt32();
            break;
          }
          case 72: {
            MagicCaveNum = input.ReadInt32();
            break;
          }
          case 80: {
            // Read as Int32 to match WriteInt32, so a negative Minute written as a 10-byte varint
            // reads back unchanged.
            Minute = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
