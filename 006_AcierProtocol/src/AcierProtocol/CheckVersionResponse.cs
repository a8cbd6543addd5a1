/*
 * Answers a version check with a protobuf-net message that holds a required update flag and an
 * optional server version.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CheckVersionResponse")]
  public partial class CheckVersionResponse : global::ProtoBuf.IExtensible
  {
    public CheckVersionResponse() {}
    
    /// <summary>
    /// Because the field is required, false is still written, as key 0x08 followed by byte 0x00. No
    /// DefaultValue is declared, and the field starts as false.
    /// </summary>
    private bool _needClientUpdate;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"needClientUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool needClientUpdate
    {
      get { return _needClientUpdate; }
      set { _needClientUpdate = value; }
    }
    /// <summary>
    /// The field is optional, so 0 equals the default and is not written. A server version of 0 and
    /// a missing one therefore read the same.
    /// </summary>
    private uint _serverVersion = default(uint);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"serverVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint serverVersion
    {
      get { return _serverVersion; }
      set { _serverVersion = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
