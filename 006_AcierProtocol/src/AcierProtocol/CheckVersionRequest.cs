/*
 * Sends the client's protocol version in a single protobuf-net field, and keeps any fields with
 * unknown tags so they round-trip.
 */
using System;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CheckVersionRequest")]
  public partial class CheckVersionRequest : global::ProtoBuf.IExtensible
  {
    public CheckVersionRequest() {}
    
    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when the value is 0. A 0 therefore still
    /// appears on the wire, as key 0x08 followed by 0x00.
    /// </summary>
    private uint _protocolVersion;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"protocolVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint protocolVersion
    {
      get { return _protocolVersion; }
      set { _protocolVersion = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
