/*
 * Wraps a list of MailHeader messages as field 1, so many mail summaries travel in one message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS8981
#pragma warning disable CS8618
#pragma warning disable CS8632

namespace AcierProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailHeaders")]
  public class MailHeaders : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Read-only list appended to on decode, keeping wire order. An empty list is written as
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MailHeader> _headers = new global::System.Collections.Generic.List<MailHeader>();
    [global::ProtoBuf.ProtoMember(1, Name=@"headers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailHeader> headers => _headers;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0108
#pragma warning restore CS8981
#pragma warning restore CS8618
#pragma warning restore CS8632
