/*
 * Holds a player's item list next to a maxSize number. Protobuf-net carries both as plain fields,
 * and nothing here checks the item count against maxSize.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"Inventory")]
  public partial class Inventory : IExtensible {
    /// <summary>
    /// Decoded items are appended to this read-only list. Ten items with a maxSize of 5 are stored
    /// and sent without complaint.
    /// </summary>
    private readonly List<Item> _items = new List<Item>();
    [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Item> items {
      get { return _items; }
    }
  

    private int _maxSize = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"maxSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxSize {
      get { return _maxSize; }
      set { _maxSize = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
