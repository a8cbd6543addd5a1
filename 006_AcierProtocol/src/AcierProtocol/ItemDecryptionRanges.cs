/*
 * Wraps one protobuf-net list of min/max ranges, reusing the Range class nested in
 * ItemMasterTable.ItemMacroTableRange.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AcierProtocol
{
    [Serializable, ProtoContract(Name = @"ItemDecryptionRanges")]
    public partial class ItemDecryptionRanges : IExtensible
    {
        /// <summary>
        /// Getter-only, so reading appends each Range in payload order; every Range requires both
        /// its min and its max.
        /// </summary>
        private readonly List<ItemMasterTable.ItemMacroTableRange.Range> _ranges = new List<ItemMasterTable.ItemMacroTableRange.Range>();

        [ProtoMember(1, Name = @"ranges", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ItemMasterTable.ItemMacroTableRange.Range> ranges
        {
            get { return _ranges; }
        }

        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
