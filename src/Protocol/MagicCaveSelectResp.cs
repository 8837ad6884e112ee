/*
 * Carries the outcome of a selection: a BaseResponse, two integers for the next event and its
 * quality, and a oneof named data that holds at most one of eleven payloads. The oneof is stored
 * as a single object field plus a DataOneofCase tag. Every payload getter reads through that tag
 * and every payload setter replaces both, so setting one payload discards any other. WriteTo and
 * CalculateSize cover only the fields that are present, and MergeFrom(CodedInputStream) parses
 * them back. Equals, GetHashCode and the copy constructor walk the same set of fields.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Protocol {
  public sealed class MagicCaveSelectResp : IMessage<MagicCaveSelectResp>, IEquatable<MagicCaveSelectResp>, IDeepCloneable<MagicCaveSelectResp> {
    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    /// <summary>Field number for the "nextEvent" field.</summary>
    public const int NextEventFieldNumber = 2;
    /// <summary>Field number for the "nextEventQuality" field.</summary>
    public const int NextEventQualityFieldNumber = 11;
    /// <summary>Field number for the "noEvent" field.</summary>
    public const int NoEventFieldNumber = 3;
    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 4;
    /// <summary>Field number for the "gold" field.</summary>
    public const int GoldFieldNumber = 5;
    /// <summary>Field number for the "death" field.</summary>
    public const int DeathFieldNumber = 6;
    /// <summary>Field number for the "miners" field.</summary>
    public const int MinersFieldNumber = 7;
    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 8;
    /// <summary>Field number for the "chests" field.</summary>
    public const int ChestsFieldNumber = 9;
    /// <summary>Field number for the "clearCd" field.</summary>
    public const int ClearCdFieldNumber = 10;
    /// <summary>Field number for the "core" field.</summary>
    public const int CoreFieldNumber = 12;
    /// <summary>Field number for the "loginRewardRefreshed" field.</summary>
    public const int LoginRewardRefreshedFieldNumber = 13;
    /// <summary>Field number for the "coreAndDeath" field.</summary>
    public const int CoreAndDeathFieldNumber = 14;
    /// <summary>
    /// Shared parser whose factory creates a fresh empty instance for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly MessageParser<MagicCaveSelectResp> _parser = new MessageParser<MagicCaveSelectResp>(() => new MagicCaveSelectResp());
    /// <summary>
    /// Null means the field is absent: WriteTo and CalculateSize skip it, and both MergeFrom
    /// overloads create it on demand before merging into it.
    /// </summary>
    private BaseResponse br_;
    private int nextEvent_;
    private int nextEventQuality_;
    /// <summary>Container for enum of all possible oneof cases for the "data" oneof.</summary>
    public enum DataOneofCase {
      None = 0,
      NoEvent = 3,
      Diamond = 4,
      Gold = 5,
      Death = 6,
      Miners = 7,
      Items = 8,
      Chests = 9,
      ClearCd = 10,
      Core = 12,
      LoginRewardRefreshed = 13,
      CoreAndDeath = 14,
    }

    /// <summary>
    /// Holds the active payload, with Diamond boxed as a long. It is only meaningful together with
    /// dataCase_, and each getter casts it to the type that tag names.
    /// </summary>
    private object data_;
    /// <summary>
    /// Starts at None, so a new instance has no payload and every payload getter returns null or 0.
    /// </summary>
    private MagicCaveSelectResp.DataOneofCase dataCase_ = MagicCaveSelectResp.DataOneofCase.None;
    [DebuggerNonUserCode]
    public MagicCaveSelectResp() {
    }

    [DebuggerNonUserCode]
    public MagicCaveSelectResp(MagicCaveSelectResp other) : this() {
      // Br and each message payload are cloned, so the copy shares no sub-message with the source;
      // Diamond is a plain value and is copied directly.
      Br = other.br_ != null ? other.Br.Clone() : null;
      nextEvent_ = other.nextEvent_;
      nextEventQuality_ = other.nextEventQuality_;
      // Only the active case is copied; when the source is None, no branch runs and the copy stays
      // None.
      switch (other.DataCase) {
        case DataOneofCase.NoEvent:
          NoEvent = other.NoEvent.Clone();
          break;
        case DataOneofCase.Diamond:
          Diamond = other.Diamond;
          break;
        case DataOneofCase.Gold:
          Gold = other.Gold.Clone();
          break;
        case DataOneofCase.Death:
          Death = other.Death.Clone();
          break;
        case DataOneofCase.Miners:
          Miners = other.Miners.Clone();
          break;
        case DataOneofCase.Items:
          Items = other.Items.Clone();
          break;
        case DataOneofCase.Chests:
          Chests = other.Chests.Clone();
          break;
        case DataOneofCase.ClearCd:
          ClearCd = other.ClearCd.Clone();
          break;
        case DataOneofCase.Core:
          Core = other.Core.Clone();
          break;
        case DataOneofCase.LoginRewardRefreshed:
          LoginRewardRefreshed = other.LoginRewardRefreshed.Clone();
          break;
        case DataOneofCase.CoreAndDeath:
          CoreAndDeath = other.CoreAndDeath.Clone();
          break;
      }
    }

    [DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public static MessageParser<MagicCaveSelectResp> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static MessageDescriptor Descriptor {
      // Index 30 selects this message's entry in the message list of the GsReflection descriptor.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[30]; }
    }

    [DebuggerNonUserCode]
    public MagicCaveSelectResp Clone() {
      return new MagicCaveSelectResp(this);
    }

    /// <summary>
    /// Assigning null makes Br absent. The assigned object is stored as given, so the caller and
    /// this message share it.
    /// </summary>
    [DebuggerNonUserCode]
    public BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    [DebuggerNonUserCode]
    public int NextEvent {
      get { return nextEvent_; }
      set {
        nextEvent_ = value;
      }
    }

    [DebuggerNonUserCode]
    public int NextEventQuality {
      get { return nextEventQuality_; }
      set {
        nextEventQuality_ = value;
      }
    }

    [DebuggerNonUserCode]
    public NoEvent NoEvent {
      // Returns null whenever another case is active, even though data_ then holds an object of a
      // different type.
      get { return dataCase_ == DataOneofCase.NoEvent ? (NoEvent) data_ : null; }
      set {
        data_ = value;
        // Assigning null clears the whole oneof, not just this member: setting NoEvent to null
        // while Gold is active also drops Gold.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.NoEvent;
      }
    }

    [DebuggerNonUserCode]
    public long Diamond {
      // Returns 0 when another case is active, so reading 0 cannot tell an absent Diamond from one
      // set to 0; check DataCase for that.
      get { return dataCase_ == DataOneofCase.Diamond ? (long) data_ : 0L; }
      set {
        data_ = value;
        // A long cannot be null, so any assignment, including 0, makes Diamond the active case,
        // and WriteTo will then emit it.
        dataCase_ = DataOneofCase.Diamond;
      }
    }

    [DebuggerNonUserCode]
    public Gold Gold {
      get { return dataCase_ == DataOneofCase.Gold ? (Gold) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Gold;
      }
    }

    [DebuggerNonUserCode]
    public HiredMinerData Death {
      get { return dataCase_ == DataOneofCase.Death ? (HiredMinerData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Death;
      }
    }

    [DebuggerNonUserCode]
    public Miners Miners {
      get { return dataCase_ == DataOneofCase.Miners ? (Miners) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Miners;
      }
    }

    [DebuggerNonUserCode]
    public Items Items {
      get { return dataCase_ == DataOneofCase.Items ? (Items) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Items;
      }
    }

    [DebuggerNonUserCode]
    public Chests Chests {
      get { return dataCase_ == DataOneofCase.Chests ? (Chests) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Chests;
      }
    }

    [DebuggerNonUserCode]
    public ClearCD ClearCd {
      get { return dataCase_ == DataOneofCase.ClearCd ? (ClearCD) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ClearCd;
      }
    }

    [DebuggerNonUserCode]
    public Core Core {
      get { return dataCase_ == DataOneofCase.Core ? (Core) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.Core;
      }
    }

    [DebuggerNonUserCode]
    public LoginRewardRefreshed LoginRewardRefreshed {
      get { return dataCase_ == DataOneofCase.LoginRewardRefreshed ? (LoginRewardRefreshed) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.LoginRewardRefreshed;
      }
    }

    [DebuggerNonUserCode]
    public CoreAndDeath CoreAndDeath {
      get { return dataCase_ == DataOneofCase.CoreAndDeath ? (CoreAndDeath) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CoreAndDeath;
      }
    }

    [DebuggerNonUserCode]
    public DataOneofCase DataCase {
      // Use this rather than null checks to find the active payload, since Diamond has no null
      // form.
      get { return dataCase_; }
    }

    [DebuggerNonUserCode]
    public void ClearData() {
      // Resets both the tag and the object, so every payload getter returns null or 0 afterwards.
      dataCase_ = DataOneofCase.None;
      data_ = null;
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as MagicCaveSelectResp);
    }

    [DebuggerNonUserCode]
    public bool Equals(MagicCaveSelectResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive payload getters return null or 0 on both sides, so across the payload comparisons
      // only the active member can differ.
      if (!object.Equals(Br, other.Br)) return false;
      if (NextEvent != other.NextEvent) return false;
      if (NextEventQuality != other.NextEventQuality) return false;
      if (!object.Equals(NoEvent, other.NoEvent)) return false;
      if (Diamond != other.Diamond) return false;
      if (!object.Equals(Gold, other.Gold)) return false;
      if (!object.Equals(Death, other.Death)) return false;
      if (!object.Equals(Miners, other.Miners)) return false;
      if (!object.Equals(Items, other.Items)) return false;
      if (!object.Equals(Chests, other.Chests)) return false;
      if (!object.Equals(ClearCd, other.ClearCd)) return false;
      if (!object.Equals(Core, other.Core)) return false;
      if (!object.Equals(LoginRewardRefreshed, other.LoginRewardRefreshed)) return false;
      if (!object.Equals(CoreAndDeath, other.CoreAndDeath)) return false;
      // Without this check, Diamond set to 0 and no payload at all would compare equal, because in
      // both states Diamond reads 0 and every other payload reads null.
      if (DataCase != other.DataCase) return false;
      return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Each present field is XORed in, and ints hash to themselves; with only NextEvent 7 set,
      // the result is 1 ^ 7 = 6, before the case is mixed in.
      if (br_ != null) hash ^= Br.GetHashCode();
      if (NextEvent != 0) hash ^= NextEvent.GetHashCode();
      if (NextEventQuality != 0) hash ^= NextEventQuality.GetHashCode();
      if (dataCase_ == DataOneofCase.NoEvent) hash ^= NoEvent.GetHashCode();
      if (dataCase_ == DataOneofCase.Diamond) hash ^= Diamond.GetHashCode();
      if (dataCase_ == DataOneofCase.Gold) hash ^= Gold.GetHashCode();
      if (dataCase_ == DataOneofCase.Death) hash ^= Death.GetHashCode();
      if (dataCase_ == DataOneofCase.Miners) hash ^= Miners.GetHashCode();
      if (dataCase_ == DataOneofCase.Items) hash ^= Items.GetHashCode();
      if (dataCase_ == DataOneofCase.Chests) hash ^= Chests.GetHashCode();
      if (dataCase_ == DataOneofCase.ClearCd) hash ^= ClearCd.GetHashCode();
      if (dataCase_ == DataOneofCase.Core) hash ^= Core.GetHashCode();
      if (dataCase_ == DataOneofCase.LoginRewardRefreshed) hash ^= LoginRewardRefreshed.GetHashCode();
      if (dataCase_ == DataOneofCase.CoreAndDeath) hash ^= CoreAndDeath.GetHashCode();
      // Mixing in the case number separates Diamond set to 0 (which XORs in 4 here) from no
      // payload at all (which XORs in 0).
      hash ^= (int) dataCase_;
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output) {
      // Fields are written in ascending field-number order. Tag 10 is field 1 as a
      // length-delimited message (1 << 3 | 2).
      if (br_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
      if (NextEvent != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NextEvent);
      }
      if (dataCase_ == DataOneofCase.NoEvent) {
        output.WriteRawTag(26);
        output.WriteMessage(NoEvent);
      }
      // Tag 32 is field 4 as a varint. Presence is decided by the case, not the value, so a
      // Diamond of 0 is still written.
      if (dataCase_ == DataOneofCase.Diamond) {
        output.WriteRawTag(32);
        output.WriteInt64(Diamond);
      }
      if (dataCase_ == DataOneofCase.Gold) {
        output.WriteRawTag(42);
        output.WriteMessage(Gold);
      }
      if (dataCase_ == DataOneofCase.Death) {
        output.WriteRawTag(50);
        output.WriteMessage(Death);
      }
      if (dataCase_ == DataOneofCase.Miners) {
        output.WriteRawTag(58);
        output.WriteMessage(Miners);
      }
      if (dataCase_ == DataOneofCase.Items) {
        output.WriteRawTag(66);
        output.WriteMessage(Items);
      }
      if (dataCase_ == DataOneofCase.Chests) {
        output.WriteRawTag(74);
        output.WriteMessage(Chests);
      }
      if (dataCase_ == DataOneofCase.ClearCd) {
        output.WriteRawTag(82);
        output.WriteMessage(ClearCd);
      }
      // Field 11 is placed between ClearCd (10) and Core (12) to keep ascending order; tag 88 is
      // 11 << 3 with the varint wire type.
      if (NextEventQuality != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(NextEventQuality);
      }
      if (dataCase_ == DataOneofCase.Core) {
        output.WriteRawTag(98);
        output.WriteMessage(Core);
      }
      if (dataCase_ == DataOneofCase.LoginRewardRefreshed) {
        output.WriteRawTag(106);
        output.WriteMessage(LoginRewardRefreshed);
      }
      if (dataCase_ == DataOneofCase.CoreAndDeath) {
        output.WriteRawTag(114);
        output.WriteMessage(CoreAndDeath);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      // Every field number here is at most 14, so each tag fits in one byte, hence the 1 added per
      // field. ComputeMessageSize includes the length prefix. The order of fields differs from
      // WriteTo, which does not affect the total.
      int size = 0;
      if (br_ != null) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Br);
      }
      if (NextEvent != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(NextEvent);
      }
      if (NextEventQuality != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(NextEventQuality);
      }
      if (dataCase_ == DataOneofCase.NoEvent) {
        size += 1 + CodedOutputStream.ComputeMessageSize(NoEvent);
      }
      // Diamond is an int64 varint: a value of 300 costs 2 bytes plus the tag for 3, and a
      // negative value costs 10 plus the tag for 11.
      if (dataCase_ == DataOneofCase.Diamond) {
        size += 1 + CodedOutputStream.ComputeInt64Size(Diamond);
      }
      if (dataCase_ == DataOneofCase.Gold) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Gold);
      }
      if (dataCase_ == DataOneofCase.Death) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Death);
      }
      if (dataCase_ == DataOneofCase.Miners) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Miners);
      }
      if (dataCase_ == DataOneofCase.Items) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Items);
      }
      if (dataCase_ == DataOneofCase.Chests) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Chests);
      }
      if (dataCase_ == DataOneofCase.ClearCd) {
        size += 1 + CodedOutputStream.ComputeMessageSize(ClearCd);
      }
      if (dataCase_ == DataOneofCase.Core) {
        size += 1 + CodedOutputStream.ComputeMessageSize(Core);
      }
      if (dataCase_ == DataOneofCase.LoginRewardRefreshed) {
        size += 1 + CodedOutputStream.ComputeMessageSize(LoginRewardRefreshed);
      }
      if (dataCase_ == DataOneofCase.CoreAndDeath) {
        size += 1 + CodedOutputStream.ComputeMessageSize(CoreAndDeath);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(MagicCaveSelectResp other) {
      if (other == null) {
        return;
      }
      // Br is merged into the existing BaseResponse, or into a newly created one, rather than
      // being replaced.
      if (other.br_ != null) {
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
      // Zero is the unset value for these integers, so a 0 in other never overwrites a value here.
      if (other.NextEvent != 0) {
        NextEvent = other.NextEvent;
      }
      if (other.NextEventQuality != 0) {
        NextEventQuality = other.NextEventQuality;
      }
      // Whatever payload other holds replaces the active case here; when other is None, nothing
      // changes. Message payloads are assigned by reference, so afterwards both messages hold the
      // same sub-message object.
      switch (other.DataCase) {
        case DataOneofCase.NoEvent:
          NoEvent = other.NoEvent;
          break;
        case DataOneofCase.Diamond:
          Diamond = other.Diamond;
          break;
        case DataOneofCase.Gold:
          Gold = other.Gold;
          break;
        case DataOneofCase.Death:
          Death = other.Death;
          break;
        case DataOneofCase.Miners:
          Miners = other.Miners;
          break;
        case DataOneofCase.Items:
          Items = other.Items;
          break;
        case DataOneofCase.Chests:
          Chests = other.Chests;
          break;
        case DataOneofCase.ClearCd:
          ClearCd = other.ClearCd;
          break;
        case DataOneofCase.Core:
          Core = other.Core;
          break;
        case DataOneofCase.LoginRewardRefreshed:
          LoginRewardRefreshed = other.LoginRewardRefreshed;
          break;
        case DataOneofCase.CoreAndDeath:
          CoreAndDeath = other.CoreAndDeath;
          break;
      }
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; each case reads exactly the
      // field its tag names.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept, so they are absent if this message is
            // written out again.
            input.SkipLastField();
            break;
          case 10: {
            // A repeated field 1 merges into the existing BaseResponse instead of replacing it.
            if (br_ == null) {
              br_ = new global::Protocol.BaseResponse();
            }
            input.ReadMessage(br_);
            break;
          }
          case 16: {
            NextEvent = input.ReadInt32();
            break;
          }
          // Tag 26 is field 3 as a length-delimited message. If NoEvent is already active, it is
          // merged into the new object before reading, so a repeated field 3 builds on the earlier
          // one; if another case was active, the new object replaces it.
          case 26: {
            global::Protocol.NoEvent subBuilder = new global::Protocol.NoEvent();
            if (dataCase_ == DataOneofCase.NoEvent) {
              subBuilder.MergeFrom(NoEvent);
            }
            input.ReadMessage(subBuilder);
            NoEvent = subBuilder;
            break;
          }
          case 32: {
            // Any Diamond on the wire, even 0, switches the case to Diamond and discards a
            // previous payload.
            Diamond = input.ReadInt64();
            break;
          }
          case 42: {
            // Follows the same pattern as field 3. Across different payload fields in one stream,
            // the last one read decides the case.
            global::Protocol.Gold subBuilder = new global::Protocol.Gold();
            if (dataCase_ == DataOneofCase.Gold) {
              subBuilder.MergeFrom(Gold);
            }
            input.ReadMessage(subBuilder);
            Gold = subBuilder;
            break;
          }
          case 50: {
            global::Protocol.HiredMinerData subBuilder = new global::Protocol.HiredMinerData();
            if (dataCase_ == DataOneofCase.Death) {
              subBuilder.MergeFrom(Death);
            }
            input.ReadMessage(subBuilder);
            Death = subBuilder;
            break;
          }
          case 58: {
            global::Protocol.Miners subBuilder = new global::Protocol.Miners();
            if (dataCase_ == DataOneofCase.Miners) {
              subBuilder.MergeFrom(Miners);
            }
            input.ReadMessage(subBuilder);
            Miners = subBuilder;
            break;
          }
          case 66: {
            global::Protocol.Items subBuilder = new global::Protocol.Items();
            if (dataCase_ == DataOneofCase.Items) {
              subBuilder.MergeFrom(Items);
            }
            input.ReadMessage(subBuilder);
            Items = subBuilder;
            break;
          }
          case 74: {
            global::Protocol.Chests subBuilder = new global::Protocol.Chests();
            if (dataCase_ == DataOneofCase.Chests) {
              subBuilder.MergeFrom(Chests);
            }
            input.ReadMessage(subBuilder);
            Chests = subBuilder;
            break;
          }
          case 82: {
            global::Protocol.ClearCD subBuilder = new global::Protocol.ClearCD();
            if (dataCase_ == DataOneofCase.ClearCd) {
              subBuilder.MergeFrom(ClearCd);
            }
            input.ReadMessage(subBuilder);
            ClearCd = subBuilder;
            break;
          }
          case 88: {
            // Field 11 is read as a varint, and a repeated occurrence overwrites the earlier
            // value.
            NextEventQuality = input.ReadInt32();
            break;
          }
          case 98: {
            global::Protocol.Core subBuilder = new global::Protocol.Core();
            if (dataCase_ == DataOneofCase.Core) {
              subBuilder.MergeFrom(Core);
            }
            input.ReadMessage(subBuilder);
            Core = subBuilder;
            break;
          }
          case 106: {
            global::Protocol.LoginRewardRefreshed subBuilder = new global::Protocol.LoginRewardRefreshed();
            if (dataCase_ == DataOneofCase.LoginRewardRefreshed) {
              subBuilder.MergeFrom(LoginRewardRefreshed);
            }
            input.ReadMessage(subBuilder);
            LoginRewardRefreshed = subBuilder;
            break;
          }
          case 114: {
            global::Protocol.CoreAndDeath subBuilder = new global::Protocol.CoreAndDeath();
            if (dataCase_ == DataOneofCase.CoreAndDeath) {
              subBuilder.MergeFrom(CoreAndDeath);
            }
            input.ReadMessage(subBuilder);
            CoreAndDeath = subBuilder;
            break;
          }
        }
      }
    }

  }

}
