/*
 * Wraps the server's result for an auto-sell setup request as a protobuf message whose only field
 * holds a BaseResponse. Reading goes through the shared Parser, which creates an empty instance
 * and fills it with MergeFrom(CodedInputStream). Writing pairs CalculateSize with WriteTo, and
 * both leave the field out while it is null. Copying, equality and hashing all turn on that one
 * field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConfigAutoSellResp : pb::IMessage<ConfigAutoSellResp> {

    private static readonly pb::MessageParser<ConfigAutoSellResp> _parser = new pb::MessageParser<ConfigAutoSellResp>(() => new ConfigAutoSellResp());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConfigAutoSellResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConfigAutoSellResp(ConfigAutoSellResp other) : this() {
      // Deep copy: the clone gets its own BaseResponse, so later edits to one message never reach
      // the other, and a null field stays null.
      br_ = other.br_ == null ? null : other.br_.Clone();
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    /// <summary>Field number for the "br" field.</summary>
    public const int BrFieldNumber = 1;
    private global::Protocol.BaseResponse br_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Protocol.BaseResponse Br {
      get { return br_; }
      set {
        br_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ConfigAutoSellResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position in GsReflection's message list, so this index must match where the
      // message sits in that list.
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConfigAutoSellResp Clone() {
      return new ConfigAutoSellResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ConfigAutoSellResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ConfigAutoSellResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two null fields as equal and otherwise defers to BaseResponse.Equals.
      if (!object.Equals(Br, other.Br)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1, so a message with no field hashes to 1. Only Br feeds in, which keeps the
      // hash consistent with Equals.
      int hash = 1;
      if (br_ != null) hash ^= Br.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (br_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (br_ != null) {
        // One byte for tag 10, plus the length prefix and body that ComputeMessageSize counts.
        // This must agree with what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Br);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ConfigAutoSellResp other) {
      if (other == null) {
        return;
      }
      if (other.br_ != null) {
        // Merges into the existing value instead of replacing it, so fields set here but unset in
        // other survive.
        if (br_ == null) {
          br_ = new global::Protocol.BaseResponse();
        }
        Br.MergeFrom(other.Br);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised fields are skipped and not kept, so writing the message again omits
            // them.
            input.SkipLastField();
            break;
          case 10: {
            // If field 1 appears more than once, each occurrence merges into the same
            // BaseResponse.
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
