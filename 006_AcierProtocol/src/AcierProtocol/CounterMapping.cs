/*
 * Lists a bool flag for each ECounterType as a protobuf-net message. The message is a repeated
 * Entry list, and each Entry pairs a type with an isClientTrusted bool. Both levels keep fields
 * with unknown tags in their own extension stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CounterMapping")]
  public partial class CounterMapping : global::ProtoBuf.IExtensible
  {
    public CounterMapping() {}
    
    /// <summary>
    /// The list is appended to on decode and is never null. Nothing here stops two entries from
    /// having the same type, so a reader that builds a lookup must pick which one to keep.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AcierProtocol.CounterMapping.Entry> _entries = new global::System.Collections.Generic.List<AcierProtocol.CounterMapping.Entry>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AcierProtocol.CounterMapping.Entry> entries
    {
      get { return _entries; }
    }
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Entry")]
  public partial class Entry : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An entry whose type is MissionsFinished and whose flag is false writes no fields at all,
    /// because both values equal their defaults. Such an entry decodes from an empty record.
    /// </summary>
    public Entry() {}
    
    private ECounterType _type = ECounterType.MissionsFinished;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ECounterType.MissionsFinished)]
    public ECounterType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// false is the default and is omitted. Only true is sent, as tag 2 with varint 1.
    /// </summary>
    private bool _isClientTrusted = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isClientTrusted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isClientTrusted
    {
      get { return _isClientTrusted; }
      set { _isClientTrusted = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
