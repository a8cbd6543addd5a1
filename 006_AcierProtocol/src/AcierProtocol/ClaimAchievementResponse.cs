/*
 * Acknowledges an achievement claim with a protobuf-net message that declares no fields. Any
 * fields a sender includes land in the extension store and are written back unchanged, so an empty
 * instance serialises to zero bytes.
 */
using System;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ClaimAchievementResponse")]
  public partial class ClaimAchievementResponse : global::ProtoBuf.IExtensible
  {
    public ClaimAchievementResponse() {}
    

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
