/*
 * Wraps a list of Item messages as field 1 of one protobuf-net message, with no other fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol
{
    [Serializable, ProtoContract(Name = @"Items")]
    public partial class Items : IExtensible
    {
        /// <summary>
        /// Getter-only; reading appends each Item in payload order, and an empty list writes
        /// nothing at all.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();

        [ProtoMember(1, Name = @"items", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<Item> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
