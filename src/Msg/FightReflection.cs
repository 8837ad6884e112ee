/*
 * Builds the protobuf file descriptor for fight.proto and makes it available through Descriptor.
 * It registers the StartFight, FightResult and EnterFight message types with their property names,
 * so Google.Protobuf reflection can map each field to a CLR property. The static constructor runs
 * once, before the first use of the class.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Msg {

  /// <summary>Holder for reflection information generated from fight.proto</summary>
  public static partial class FightReflection {

    #region Descriptor
    /// <summary>File descriptor for fight.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FightReflection() {
      // The serialized descriptor is stored as Base64 chunks, which are joined and decoded into
      // the raw bytes that FromGeneratedCode expects.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtmaWdodC5wcm90bxIDbXNnIjAKClN0YXJ0RmlnaHQSEQoJZXJyb3JDb2Rl",
            "GAEgASgFEg8KB3ZlcnNpb24YAiABKAIiLAoLRmlnaHRSZXN1bHQSDAoEbmFt",
            "ZRgBIAEoCRIPCgdjb250ZW50GAIgASgJIisKCkVudGVyRmlnaHQSDAoEbmFt",
            "ZRgBIAEoCRIPCgdjb250ZW50GAIgASgJYgZwcm90bzM="));
      // The empty dependency array means this descriptor imports no other proto file. The three
      // GeneratedClrTypeInfo entries must follow the order of messages inside the descriptor
      // bytes, and each one lists property names in field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Msg.StartFight), global::Msg.StartFight.Parser, new[]{ "ErrorCode", "Version" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Msg.FightResult), global::Msg.FightResult.Parser, new[]{ "Name", "Content" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Msg.EnterFight), global::Msg.EnterFight.Parser, new[]{ "Name", "Content" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
