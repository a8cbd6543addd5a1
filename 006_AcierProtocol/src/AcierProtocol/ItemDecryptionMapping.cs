/*
 * Groups four protobuf-net lists of numeric entries into one message: quality-to-value pairs,
 * amount-and-value pairs, amount-and-level pairs, and configs that give a resource type a value
 * and a maximum level. The classes only store these entries. Nothing here reads one list to
 * interpret another or does any arithmetic, so the meaning of the numbers lies with the code that
 * consumes the message. Every scalar field is optional with a default that protobuf-net leaves out
 * when writing, and each list is a readonly, getter-only collection that the serializer appends to
 * while reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
    [Serializable, ProtoContract(Name = @"ItemDecryptionMapping")]
    public partial class ItemDecryptionMapping : IExtensible
    {
        [Serializable, ProtoContract(Name = @"DecryptedItemMapping")]
        public partial class DecryptedItemMapping : IExtensible
        {
            /// <summary>
            /// Optional doubles in this message start at 0 and are left out when written as 0, so a
            /// reader cannot tell an explicit 0 from a missing field.
            /// </summary>
            private double _amount = 0;

            [DefaultValue(0d), ProtoMember(1, IsRequired = false, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public double amount
            {
                get { return this._amount; }
                set { this._amount = value; }
            }

            /// <summary>
            /// Written as a varint and left out at 0.
            /// </summary>
            private int _level = 0;

            [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return this._level; }
                set { this._level = value; }
            }

            /// <summary>
            /// Each nested message keeps its own extension object, so fields it does not declare
            /// are held per entry rather than on the outer message.
            /// </summary>
            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [Serializable, ProtoContract(Name = @"DecryptionAlgorithmConfig")]
        public partial class DecryptionAlgorithmConfig : IExtensible
        {
            /// <summary>
            /// Starts at HardCurrency, which is also its DefaultValue, so a config of that type
            /// writes no field 1 and a config read without field 1 comes back as HardCurrency.
            /// </summary>
            private EResourceType _type = EResourceType.HardCurrency;

            [DefaultValue(EResourceType.HardCurrency), ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public EResourceType type
            {
                get { return this._type; }
                set { this._type = value; }
            }

            /// <summary>
            /// Has no initializer, but an int's zero matches DefaultValue(0), so it behaves like
            /// the fields that set 0 explicitly.
            /// </summary>
            private int _value;

            [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int value
            {
                get { return this._value; }
                set { this._value = value; }
            }

            /// <summary>
            /// Stored as given; the class keeps no link between maxLevel and the level in the
            /// decrypted entries.
            /// </summary>
            private int _maxLevel;

            [DefaultValue(0), ProtoMember(3, IsRequired = false, Name = @"maxLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int maxLevel
            {
                get { return this._maxLevel; }
                set { this._maxLevel = value; }
            }

            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [Serializable, ProtoContract(Name = @"EncryptedItemMapping")]
        public partial class EncryptedItemMapping : IExtensible
        {
            private double _amount = 0;

            [DefaultValue(0d), ProtoMember(1, IsRequired = false, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public double amount
            {
                get { return this._amount; }
                set { this._amount = value; }
            }

            /// <summary>
            /// Has no initializer, yet a double's default of 0 equals DefaultValue(0d), so it is
            /// omitted at 0 like amount.
            /// </summary>
            private double _value;

            [DefaultValue(0d), ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public double value
            {
                get { return this._value; }
                set { this._value = value; }
            }

            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [Serializable, ProtoContract(Name = @"ItemQualityMapping")]
        public partial class ItemQualityMapping : IExtensible
        {
            /// <summary>
            /// Mundane is both the start value and the omitted default, matching Item's own quality
            /// field.
            /// </summary>
            private Item.EItemQuality _quality = Item.EItemQuality.Mundane;

            [DefaultValue(Item.EItemQuality.Mundane), ProtoMember(1, IsRequired = false, Name = @"quality", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public Item.EItemQuality quality
            {
                get { return this._quality; }
                set { this._quality = value; }
            }

            private double _value;

            [System.ComponentModel.DefaultValue(0d), ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public double value
            {
                get { return this._value; }
                set { this._value = value; }
            }

            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Field 1, getter-only: code fills it by adding entries, and the serializer does the same
        /// in payload order when reading.
        /// </summary>
        private readonly List<ItemQualityMapping> _itemQualityMapping = new List<ItemQualityMapping>();

        [ProtoMember(1, Name = @"itemQualityMapping", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ItemQualityMapping> itemQualityMapping
        {
            get { return _itemQualityMapping; }
        }

        /// <summary>
        /// Field 2, filled the same way; the list may be empty, and then nothing is written for it.
        /// </summary>
        private readonly List<EncryptedItemMapping> _encryptedItemMapping = new List<EncryptedItemMapping>();

        [ProtoMember(2, Name = @"encryptedItemMapping", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<EncryptedItemMapping> encryptedItemMapping
        {
            get { return _encryptedItemMapping; }
        }

        /// <summary>
        /// Field 3, filled the same way.
        /// </summary>
        private readonly List<DecryptedItemMapping> _decryptedItemMapping = new List<DecryptedItemMapping>();

        [ProtoMember(3, Name = @"decryptedItemMapping", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<DecryptedItemMapping> decryptedItemMapping
        {
            get { return _decryptedItemMapping; }
        }

        /// <summary>
        /// Field 4; nothing here requires one config per resource type, so duplicates are kept as
        /// they arrive.
        /// </summary>
        private readonly List<DecryptionAlgorithmConfig> _decryptionAlgorithmConfig = new List<DecryptionAlgorithmConfig>();

        [ProtoMember(4, Name = @"decryptionAlgorithmConfig", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<DecryptionAlgorithmConfig> decryptionAlgorithmConfig
        {
            get { return _decryptionAlgorithmConfig; }
        }

        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
