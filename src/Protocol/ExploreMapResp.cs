/*
 * Protocol Buffers response holding a BaseResponse Br (field 1), an int32 Diamond (field 4), and a
 * oneof named data that holds either a MinerData (field 2) or a ChestData (field 3). The oneof
 * uses one object slot, data_, and dataCase_ records which type that slot holds. Each typed getter
 * checks dataCase_ and returns null when the other member is active, and setting either member
 * replaces whatever was stored. WriteTo and CalculateSize test the same fields under the same
 * conditions, so the computed size matches the bytes written. When parsing, repeated occurrences
 * of the active member merge together, while the other member replaces it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 一般虫洞探索事件返回结果
  /// </summary>
  public sealed class ExploreMapResp : pb::IMessage<ExploreMapResp> {
    private static readonly pb::MessageParser<ExploreMapResp> _parser = new pb::MessageParser<ExploreMapResp>(() => new ExploreMapResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExploreMapResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the message descriptor at index 24 of GsReflection.Descriptor.MessageTypes.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExploreMapResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExploreMapResp(ExploreMapResp other) : this() {
      // Br and the active oneof member are cloned, and Diamond is copied as a plain int. With
      // DataCase None, no case matches and the copy's oneof stays empty.
      Br = other.br_ != null ? other.Br.Clone() : null;
      diamond_ = other.diamond_;
      switch (other.DataCase) {
        case DataOneofCase.MinerData:
          MinerData = other.MinerData.Clone();
          break;
        case DataOneofCase.ChestData:
          ChestData = other.ChestData.Clone();
          break;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExploreMapResp Clone() {
      return new ExploreMapResp(this);
    }

    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    /// <summary>
    ///base
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    /// <summary>Field number for the "miner_data" field.</summary>
    public const int MinerDataFieldNumber = 2;
    /// <summary>
    ///矿工相关
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.MinerData MinerData {
      // The cast runs only when dataCase_ says MinerData, so reading MinerData while ChestData is
      // set returns null.
      get { return dataCase_ == DataOneofCase.MinerData ? (global::Protocol.MinerData) data_ : null; }
      set {
        data_ = value;
        // Because data_ is shared, assigning null clears the whole oneof to None, even when
        // ChestData was the active member.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.MinerData;
      }
    }

    /// <summary>Field number for the "chest_data" field.</summary>
    public const int ChestDataFieldNumber = 3;
    /// <summary>
    ///宝箱相关
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ChestData ChestData {
      get { return dataCase_ == DataOneofCase.ChestData ? (global::Protocol.ChestData) data_ : null; }
      set {
        data_ = value;
        // Mirrors MinerData's setter: a non-null value evicts any MinerData, and null empties the
        // oneof.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ChestData;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    /// <summary>
    ///钻石变化
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>
    /// Holds whichever oneof member is active: a MinerData or a ChestData, as dataCase_ says, or
    /// null when the case is None.
    /// </summary>
    private object data_;
    /// <summary>Enum of possible cases for the "data" oneof.</summary>
    public enum DataOneofCase {
      /// <summary>
      /// The enum values equal the member field numbers, 2 and 3, with 0 meaning no member is set.
      /// </summary>
      None = 0,
      MinerData = 2,
      ChestData = 3,
    }
    private DataOneofCase dataCase_ = DataOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataOneofCase DataCase {
      get { return dataCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearData() {
      // The case and the slot are reset together, so the getters and DataCase keep agreeing.
      dataCase_ = DataOneofCase.None;
      data_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ExploreMapResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExploreMapResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Br, other.Br)) return false;
      if (!object.Equals(MinerData, other.MinerData)) return false;
      if (!object.Equals(ChestData, other.ChestData)) return false;
      if (Diamond != other.Diamond) return false;
      if (DataCase != other.DataCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      // Only the active member contributes, and the case number itself is XORed in at the end. For
      // example, with Br null, Diamond 0 and MinerData active, the hash is 1 ^
      // MinerData.GetHashCode() ^ 2.
      if (dataCase_ == DataOneofCase.MinerData) hash ^= MinerData.GetHashCode();
      if (dataCase_ == DataOneofCase.ChestData) hash ^= ChestData.GetHashCode();
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      hash ^= (int) dataCase_;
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
      if (dataCase_ == DataOneofCase.MinerData) {
        // Tags 18 = (2 << 3) | 2 and 26 = (3 << 3) | 2 mark the length-delimited oneof members; at
        // most one of these two blocks runs.
        output.WriteRawTag(18);
        output.WriteMessage(MinerData);
      }
      if (dataCase_ == DataOneofCase.ChestData) {
        output.WriteRawTag(26);
        output.WriteMessage(ChestData);
      }
      if (Diamond != 0) {
        // Tag 32 is (4 << 3) | 0, a varint. A Diamond of 0 is not written, so it decodes the same
        // as an absent field.
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      if (dataCase_ == DataOneofCase.MinerData) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinerData);
      }
      if (dataCase_ == DataOneofCase.ChestData) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChestData);
      }
      if (Diamond != 0) {
        // A negative Diamond costs 1 + 10 bytes, because ComputeInt32Size counts negatives as
        // 10-byte varints.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExploreMapResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // A zero Diamond in other does not overwrite a nonzero value here.
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
      // The oneof member is assigned by reference, not cloned or merged, so afterwards this
      // message shares its MinerData or ChestData object with other. When other's DataCase is
      // None, the current member is left untouched.
      switch (other.DataCase) {
        case DataOneofCase.MinerData:
          MinerData = other.MinerData;
          break;
        case DataOneofCase.ChestData:
          ChestData = other.ChestData;
          break;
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
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 18: {
            // A new MinerData is seeded from the current member only when MinerData is already
            // active. So a repeated field 2 merges into earlier data, while a field 2 arriving
            // after a field 3 discards the chest.
            global::Protocol.MinerData subBuilder = new global::Protocol.MinerData();
            if (dataCase_ == DataOneofCase.MinerData) {
              subBuilder.MergeFrom(MinerData);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter switches dataCase_ to MinerData.
            MinerData = subBuilder;
            break;
          }
          case 26: {
            // Uses the same pattern as field 2: existing ChestData is merged in, and the setter
            // then replaces any MinerData.
            global::Protocol.ChestData subBuilder = new global::Protocol.ChestData();
            if (dataCase_ == DataOneofCase.ChestData) {
              subBuilder.MergeFrom(ChestData);
            }
            input.ReadMessage(subBuilder);
            ChestData = subBuilder;
            break;
          }
          case 32: {
            // If field 4 appears more than once, the last value read wins.
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
