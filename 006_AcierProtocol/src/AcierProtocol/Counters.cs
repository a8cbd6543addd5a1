/*
 * Wraps a repeated list of Counter messages under tag 1, so a whole set of counts travels as one
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Counters")]
  public partial class Counters : global::ProtoBuf.IExtensible
  {
    public Counters() {}
    
    /// <summary>
    /// The list is read-only and never null. Each Counter is a separate length-delimited record
    /// that is appended on decode in wire order, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AcierProtocol.Counter> _counters = new global::System.Collections.Generic.List<AcierProtocol.Counter>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"counters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AcierProtocol.Counter> counters
    {
      get { return _counters; }
    }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
