/*
 * Sends the server a list of AutoSell rules as one repeated message field. The list is a single
 * RepeatedField created along with the object and exposed with no setter, so callers fill it by
 * adding to Configs. One static codec, tied to tag 10 and AutoSell's parser, drives writing,
 * sizing and reading, so all three agree on how each element is encoded. An empty list encodes to
 * no bytes.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;


#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  public sealed class ConfigAutoSellReq : pb::IMessage<ConfigAutoSellReq> {
    private static readonly pb::MessageParser<ConfigAutoSellReq> _parser = new pb::MessageParser<ConfigAutoSellReq>(() => new ConfigAutoSellReq());
    /// <summary>
    /// The field is readonly, so only a constructor can replace the list; everything else changes
    /// its contents.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.AutoSell> configs_ = new pbc::RepeatedField<global::Protocol.AutoSell>();
    public const int ConfigsFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Protocol.AutoSell> _repeated_configs_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.AutoSell.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConfigAutoSellReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConfigAutoSellReq(ConfigAutoSellReq other) : this() {
      // RepeatedField.Clone copies the list and clones each message element, so edits to the
      // copy's rules leave the source alone.
      configs_ = other.configs_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ConfigAutoSellReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Protocol.GsReflection.Descriptor.MessageTypes[68]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ConfigAutoSellReq Clone() {
      return new ConfigAutoSellReq(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocol.AutoSell> Configs {
      get { return configs_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ConfigAutoSellReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ConfigAutoSellReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are compared element by element in order, so the same rules in a different order
      // are unequal.
      if(!configs_.Equals(other.configs_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= configs_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tagged entry per rule in list order; an empty list writes nothing.
      configs_.WriteTo(output, _repeated_configs_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // This sums the tag, length prefix and body of every element, so three rules count as three
      // separate tagged entries.
      size += configs_.CalculateSize(_repeated_configs_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ConfigAutoSellReq other) {
      if (other == null) {
        return;
      }
      // Appends other's rules after the current ones instead of replacing them, and keeps
      // duplicates: merging a list of 2 into a list of 2 gives 4.
      configs_.Add(other.configs_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 occurrence adds one AutoSell read from the next length-delimited block,
            // keeping the order of the input.
            configs_.AddEntriesFrom(input, _repeated_configs_codec);
            break;
          }
        }
      }
    }

  }

}
