/*
 * Carries the reply to a debug command as a protobuf-net message. Two strings travel under tags 2
 * and 3, and fields with unknown tags are kept in the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CheatResponse")]
  public partial class CheatResponse : global::ProtoBuf.IExtensible
  {
    public CheatResponse() {}
    
    /// <summary>
    /// Tag 1 is not declared, so param1 travels under tag 2. An empty string is omitted and reads
    /// back as "", and param2 under tag 3 follows the same rule.
    /// </summary>
    private string _param1 = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }
    private string _param2 = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
