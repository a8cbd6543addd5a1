/*
 * Carries the answer to an account login as a protobuf-net message with a single identity string
 * under tag 1. Any fields with unknown tags are kept in the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AuthAccountResponse")]
  public partial class AuthAccountResponse : global::ProtoBuf.IExtensible
  {
    public AuthAccountResponse() {}
    
    /// <summary>
    /// An empty identity is not written, so a reply with no field 1 reads back as "".
    /// </summary>
    private string _identity = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"identity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string identity
    {
      get { return _identity; }
      set { _identity = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
