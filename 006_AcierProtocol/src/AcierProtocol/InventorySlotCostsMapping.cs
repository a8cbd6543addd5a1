/*
 * Lists the cost of each inventory slot purchase as nested entries, each pairing an unsigned
 * purchase index with a Resources cost. A version number is carried beside the list. Protobuf-net
 * appends entries into the read-only list in wire order. Nothing here sorts them, looks them up or
 * rejects duplicate or missing indexes, so any index-to-cost search is done by the code that reads
 * this message. The outer message and each entry keep their own unknown-tag store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"InventorySlotCostsMapping")]
  public partial class InventorySlotCostsMapping : IExtensible {
    /// <summary>
    /// Entries keep the order they had on the wire. Two entries with the same purchaseIndex are
    /// both kept.
    /// </summary>
    private readonly List<InventorySlotCostsMapping.Entry> _entries = new List<InventorySlotCostsMapping.Entry>();
    [global::ProtoBuf.ProtoMember(1, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<InventorySlotCostsMapping.Entry> entries {
      get { return _entries; }
    }
  

    /// <summary>
    /// A version of 0 is not written, and a reader that finds no tag 2 sees 0.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version {
      get { return _version; }
      set { _version = value; }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"Entry")]
    public partial class Entry : IExtensible {

      /// <summary>
      /// The unsigned index is written as a varint and left out when 0. A first entry with index 0
      /// therefore sends only its costs field.
      /// </summary>
      private uint _purchaseIndex = default(uint);

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"purchaseIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint purchaseIndex {
        get { return _purchaseIndex; }
        set { _purchaseIndex = value; }
      }
      /// <summary>
      /// A null cost writes no tag 2, so a reader sees null for that purchase rather than an empty
      /// Resources.
      /// </summary>
      private Resources _costs = null;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"costs", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Resources costs {
        get { return _costs; }
        set { _costs = value; }
      }
      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This store keeps unknown tags of the outer message. Each Entry keeps its own store for its
    /// unknown tags.
    /// </summary>
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
