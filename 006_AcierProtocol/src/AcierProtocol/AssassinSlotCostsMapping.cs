/*
 * Holds a protobuf-net message that maps purchase indexes to resource costs, together with a
 * version number. The outer message carries a repeated list of Entry records under tag 1 and a
 * long version under tag 2. Each Entry pairs a uint purchaseIndex with a nested Resources cost.
 * Both levels keep fields with undeclared tags in their own extension store, so those fields
 * survive a read followed by a rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AssassinSlotCostsMapping")]
  public partial class AssassinSlotCostsMapping : global::ProtoBuf.IExtensible
  {
    public AssassinSlotCostsMapping() {}
    
    /// <summary>
    /// The list is getter-only and created up front, so it is never null. protobuf-net adds each
    /// decoded entry to it, which means reading into an instance that already holds entries appends
    /// to them rather than replacing them. An empty list writes nothing at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AcierProtocol.AssassinSlotCostsMapping.Entry> _entries = new global::System.Collections.Generic.List<AcierProtocol.AssassinSlotCostsMapping.Entry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AcierProtocol.AssassinSlotCostsMapping.Entry> entries
    {
      get { return _entries; }
    }
  
    /// <summary>
    /// A version of 0 equals the declared default and is not written. A reader that gets no field 2
    /// keeps the initializer's 0, so an absent version and a version of 0 read the same. Other
    /// values go out as varints: 300 becomes key byte 0x10 followed by 0xAC 0x02.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version
    {
      get { return _version; }
      set { _version = value; }
    }
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Entry")]
  public partial class Entry : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An Entry whose purchaseIndex is 0 leaves field 1 off the wire, so a reader sees index 0
    /// whether or not it was sent.
    /// </summary>
    public Entry() {}
    
    private uint _purchaseIndex = default(uint);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"purchaseIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint purchaseIndex
    {
      get { return _purchaseIndex; }
      set { _purchaseIndex = value; }
    }
    /// <summary>
    /// A null costs writes no tag 2. Once set, the Resources value is written as a nested
    /// length-delimited message.
    /// </summary>
    private AcierProtocol.Resources _costs = default(AcierProtocol.Resources);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"costs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.Resources costs
    {
      get { return _costs; }
      set { _costs = value; }
    }

    /// <summary>
    /// Extensible.GetExtensionObject creates this store only when createIfMissing is true. On read
    /// it collects fields whose tags this class does not declare, and on write it emits them again
    /// unchanged.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
