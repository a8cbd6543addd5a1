/*
 * Describes a tree of item tables as one protobuf-net message with five members: macro table
 * ranges, template tables, mod tables, a flat list of item templates and a version number. Each
 * macro table range pairs a required min/max Range with macro tables, and each macro table holds a
 * name and an uber category plus weighted references to template tables, each reference optionally
 * limited by a Criteria. Each template table holds weighted, optionally criteria-limited
 * references to templates. References between levels are plain name strings, and nothing here
 * resolves them. Apart from Criteria's three limits, the criteria references and version, every
 * scalar field is marked required, so protobuf-net writes it even when it equals a default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
    [Serializable, ProtoContract(Name = @"ItemMasterTable")]
    public partial class ItemMasterTable : IExtensible
    {
        [Serializable, ProtoContract(Name = @"Criteria")]
        public partial class Criteria : IExtensible
        {
            /// <summary>
            /// A Criteria carries three optional limits, each starting at 0 or None and not written
            /// at that value, so a Criteria with every limit at its default serializes to an empty
            /// message.
            /// </summary>
            private int _minAvatarLevel = 0;

            [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = @"minAvatarLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int minAvatarLevel
            {
                get { return this._minAvatarLevel; }
                set { this._minAvatarLevel = value; }
            }

            private int _minProgression = 0;

            [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"minProgression", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int minProgression
            {
                get { return this._minProgression; }
                set { this._minProgression = value; }
            }

            /// <summary>
            /// Typed by the enum nested in Assassin; None is both the start value and the omitted
            /// default.
            /// </summary>
            private Assassin.EClassTypeId _avatarType = Assassin.EClassTypeId.None;

            [DefaultValue(Assassin.EClassTypeId.None), ProtoMember(3, IsRequired = false, Name = @"avatarType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public Assassin.EClassTypeId avatarType
            {
                get { return this._avatarType; }
                set { this._avatarType = value; }
            }

            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [Serializable, ProtoContract(Name = @"ItemMacroTableRange")]
        public partial class ItemMacroTableRange : IExtensible
        {
            /// <summary>
            /// Required field 1 and null on a new instance until assigned; the min and max inside
            /// it are required as well.
            /// </summary>
            private global::AcierProtocol.ItemMasterTable.ItemMacroTableRange.Range _range;

            [ProtoMember(1, IsRequired = true, Name = @"range", DataFormat = ProtoBuf.DataFormat.Default)]
            public global::AcierProtocol.ItemMasterTable.ItemMacroTableRange.Range range
            {
                get { return this._range; }
                set { this._range = value; }
            }

            /// <summary>
            /// Getter-only list appended to on read; its macro tables name their template tables by
            /// string instead of holding them.
            /// </summary>
            private readonly List<ItemMacroTable> _itemMacroTables = new List<ItemMacroTable>();

            [ProtoMember(2, Name = @"itemMacroTables", DataFormat = ProtoBuf.DataFormat.Default)]
            public List<ItemMacroTable> itemMacroTables
            {
                get { return _itemMacroTables; }
            }

            /// <summary>
            /// Declared ahead of the nested classes but belongs to ItemMacroTableRange itself; the
            /// GetExtensionObject after the nested Range class is the one that uses it.
            /// </summary>
            private IExtension extensionObject;

            [Serializable, ProtoContract(Name = @"ItemMacroTable")]
            public partial class ItemMacroTable : IExtensible
            {
                [Serializable, ProtoContract(Name = @"ItemTemplateTableRef")]
                public partial class ItemTemplateTableRef : IExtensible
                {
                    /// <summary>
                    /// Stored as a plain string; no code in this class looks up or checks the table
                    /// it names.
                    /// </summary>
                    private string _itemTemplateTableName;

                    [ProtoMember(1, IsRequired = true, Name = @"itemTemplateTableName", DataFormat = ProtoBuf.DataFormat.Default)]
                    public string itemTemplateTableName
                    {
                        get { return this._itemTemplateTableName; }
                        set { this._itemTemplateTableName = value; }
                    }

                    /// <summary>
                    /// Written in the fixed 32-bit encoding that FixedSize gives a float, and
                    /// required, so a weight of 0 is written too.
                    /// </summary>
                    private float _weight;

                    [ProtoMember(2, IsRequired = true, Name = @"weight", DataFormat = ProtoBuf.DataFormat.FixedSize)]
                    public float weight
                    {
                        get { return this._weight; }
                        set { this._weight = value; }
                    }

                    /// <summary>
                    /// Null unless set: a null criteria is left out of the written message, and a
                    /// message read without field 3 leaves it null, so code reading it sees null
                    /// for a reference without criteria.
                    /// </summary>
                    private Criteria _criteria = null;

                    [DefaultValue(null), ProtoMember(3, IsRequired = false, Name = @"criteria", DataFormat = ProtoBuf.DataFormat.Default)]
                    public Criteria criteria
                    {
                        get { return this._criteria; }
                        set { this._criteria = value; }
                    }

                    private IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }

                /// <summary>
                /// Required, and null on a new macro table until set.
                /// </summary>
                private string _name;

                [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
                public string name
                {
                    get { return this._name; }
                    set { this._name = value; }
                }

                /// <summary>
                /// A new macro table holds 0 here until set, a value outside the enum's members 1
                /// to 4.
                /// </summary>
                private Item.EItemUberCategory _itemUberCategory;

                [ProtoMember(2, IsRequired = true, Name = @"itemUberCategory", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public Item.EItemUberCategory itemUberCategory
                {
                    get { return this._itemUberCategory; }
                    set { _itemUberCategory = value; }
                }

                /// <summary>
                /// Weighted references to template tables in payload order; the list may be empty.
                /// </summary>
                private readonly List<ItemTemplateTableRef> _itemTemplateTableRefs = new List<ItemTemplateTableRef>();

                [ProtoMember(3, Name = @"itemTemplateTableRefs", DataFormat = ProtoBuf.DataFormat.Default)]
                public List<ItemTemplateTableRef> itemTemplateTableRefs
                {
                    get { return _itemTemplateTableRefs; }
                }

                private IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            [Serializable, ProtoContract(Name = @"Range")]
            public partial class Range : IExtensible
            {
                /// <summary>
                /// Both bounds are required ints written as varints, and the class stores them as
                /// given, without comparing min with max.
                /// </summary>
                private int _min;

                [ProtoMember(1, IsRequired = true, Name = @"min", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int min
                {
                    get { return this._min; }
                    set { this._min = value; }
                }

                private int _max;

                [ProtoMember(2, IsRequired = true, Name = @"max", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int max
                {
                    get { return this._max; }
                    set { this._max = value; }
                }

                private IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            /// <summary>
            /// Uses the extensionObject field declared near the top of ItemMacroTableRange.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [Serializable, ProtoContract(Name = @"ItemModTable")]
        public partial class ItemModTable : IExtensible
        {
            [Serializable, ProtoContract(Name = @"ItemMod")]
            public partial class ItemMod : IExtensible
            {
                /// <summary>
                /// All four ItemMod fields are required and written even at their defaults;
                /// skillGuid is null on a new instance.
                /// </summary>
                private string _skillGuid;

                [ProtoMember(1, IsRequired = true, Name = @"skillGuid", DataFormat = ProtoBuf.DataFormat.Default)]
                public string skillGuid
                {
                    get { return this._skillGuid; }
                    set { this._skillGuid = value; }
                }

                /// <summary>
                /// minValue and maxValue are stored as two separate ints, kept exactly as given.
                /// </summary>
                private int _minValue;

                [ProtoMember(2, IsRequired = true, Name = @"minValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int minValue
                {
                    get { return this._minValue; }
                    set { this._minValue = value; }
                }

                private int _maxValue;

                [ProtoMember(3, IsRequired = true, Name = @"maxValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int maxValue
                {
                    get { return this._maxValue; }
                    set { this._maxValue = value; }
                }

                /// <summary>
                /// A fixed 32-bit float, as in the table references; ModStaticTemplate has no such
                /// weight.
                /// </summary>
                private float _weight;

                [ProtoMember(4, IsRequired = true, Name = @"weight", DataFormat = ProtoBuf.DataFormat.FixedSize)]
                public float weight
                {
                    get { return this._weight; }
                    set { this._weight = value; }
                }

                private IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            /// <summary>
            /// Required, and null on a new mod table until set.
            /// </summary>
            private string _name;

            [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return this._name; }
                set { this._name = value; }
            }

            /// <summary>
            /// Getter-only list of mods, appended to in payload order when read.
            /// </summary>
            private readonly List<ItemMod> _itemMods = new List<ItemMod>();

            [ProtoMember(2, Name = @"itemMods", DataFormat = ProtoBuf.DataFormat.Default)]
            public List<ItemMod> itemMods
            {
                get { return _itemMods; }
            }

            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [Serializable, ProtoContract(Name = @"ItemTemplateTable")]
        public partial class ItemTemplateTable : IExtensible
        {
            [Serializable, ProtoContract(Name = @"ItemTemplate")]
            public partial class ItemTemplate : IExtensible
            {
                [Serializable, ProtoContract(Name = @"ModStaticTemplate")]
                public partial class ModStaticTemplate : IExtensible
                {
                    /// <summary>
                    /// Item.Template fills this from a modification's guid, and
                    /// HumanoidVariationMods and ColorVariationMods pass every one of these on as
                    /// links.
                    /// </summary>
                    private string _skillGuid;

                    [ProtoMember(1, IsRequired = true, Name = @"skillGuid", DataFormat = ProtoBuf.DataFormat.Default)]
                    public string skillGuid
                    {
                        get { return _skillGuid; }
                        set { this._skillGuid = value; }
                    }

                    /// <summary>
                    /// Item.Template sets both bounds to the same effectValue; a template read from
                    /// the wire may carry a wider pair.
                    /// </summary>
                    private int _minValue;

                    [ProtoMember(2, IsRequired = true, Name = @"minValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                    public int minValue
                    {
                        get { return _minValue; }
                        set { this._minValue = value; }
                    }

                    private int _maxValue;

                    [ProtoMember(3, IsRequired = true, Name = @"maxValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                    public int maxValue
                    {
                        get { return _maxValue; }
                        set { this._maxValue = value; }
                    }

                    private IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }

                /// <summary>
                /// Required; Item.Template copies the item's templateName here, which starts as the
                /// empty string.
                /// </summary>
                private string _name;

                [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
                public string name
                {
                    get { return this._name; }
                    set { this._name = value; }
                }

                /// <summary>
                /// Item.Template copies the item's guid here, so an item without one gives a
                /// template guid of the empty string.
                /// </summary>
                private string _guid;

                [ProtoMember(2, IsRequired = true, Name = @"guid", DataFormat = ProtoBuf.DataFormat.Default)]
                public string guid
                {
                    get { return this._guid; }
                    set { this._guid = value; }
                }

                private int _level;

                [ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int level
                {
                    get { return this._level; }
                    set { this._level = value; }
                }

                /// <summary>
                /// Ints written in the varint form; Item.Template leaves this list empty.
                /// </summary>
                private readonly List<int> _langKeys = new List<int>();

                [ProtoMember(4, Name = @"langKeys", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public List<int> langKeys
                {
                    get { return _langKeys; }
                }

                private Item.EItemQuality _quality;

                [ProtoMember(5, IsRequired = true, Name = @"quality", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public Item.EItemQuality quality
                {
                    get { return this._quality; }
                    set { this._quality = value; }
                }

                /// <summary>
                /// Getter-only, so Item.Template adds its converted modifications to the list that
                /// the new template already owns.
                /// </summary>
                private readonly List<ModStaticTemplate> _presetMods = new List<ModStaticTemplate>();

                [ProtoMember(6, Name = @"presetMods", DataFormat = ProtoBuf.DataFormat.Default)]
                public List<ModStaticTemplate> presetMods
                {
                    get { return _presetMods; }
                }

                /// <summary>
                /// Plain strings; nothing in this class looks up the tables they name, and
                /// Item.Template leaves the list empty.
                /// </summary>
                private readonly List<string> _modTableNames = new List<string>();

                [ProtoMember(7, Name = @"modTableNames", DataFormat = ProtoBuf.DataFormat.Default)]
                public List<string> modTableNames
                {
                    get { return _modTableNames; }
                }

                /// <summary>
                /// Required and 0 on a new template; Item.Template does not set it, so a template
                /// built from an item keeps 0.
                /// </summary>
                private int _maxModCount;

                [ProtoMember(8, IsRequired = true, Name = @"maxModCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int maxModCount
                {
                    get { return this._maxModCount; }
                    set { this._maxModCount = value; }
                }

                /// <summary>
                /// Null on a new template; Item.Template does not set it.
                /// </summary>
                private string _baseStatStr;

                [ProtoMember(9, IsRequired = true, Name = @"baseStatStr", DataFormat = ProtoBuf.DataFormat.Default)]
                public string baseStatStr
                {
                    get { return this._baseStatStr; }
                    set { this._baseStatStr = value; }
                }

                /// <summary>
                /// minBaseStatValue and maxBaseStatValue form a pair kept as given; Item.Template
                /// sets neither, so both stay 0 on a template built from an item.
                /// </summary>
                private int _minBaseStatValue;

                [ProtoMember(10, IsRequired = true, Name = @"minBaseStatValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int minBaseStatValue
                {
                    get { return this._minBaseStatValue; }
                    set { this._minBaseStatValue = value; }
                }

                private int _maxBaseStatValue;

                [ProtoMember(11, IsRequired = true, Name = @"maxBaseStatValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public int maxBaseStatValue
                {
                    get { return this._maxBaseStatValue; }
                    set { this._maxBaseStatValue = value; }
                }

                /// <summary>
                /// A template made with new holds 0 here, which is no EItemCategory member;
                /// Item.Template overwrites it with the item's category, which starts at None.
                /// </summary>
                private Item.EItemCategory _category;

                [ProtoMember(12, IsRequired = true, Name = @"category", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
                public Item.EItemCategory category
                {
                    get { return this._category; }
                    set { this._category = value; }
                }

                /// <summary>
                /// The links of the preset mods that vary the humanoid (the outfit's humanoid entries).
                /// </summary>
                public global::Assets.Scripts.Database.DBLinks HumanoidVariationMods
                {
                    // Copies every preset mod's skillGuid, in list order, into a new string list
                    // and hands it to DBLinks.Of typed for HumanoidDef; computed on each read and
                    // carrying no ProtoMember, it is never serialized.
                    get { return global::Assets.Scripts.Database.DBLinks.Of<global::Database.HumanoidDef>(_presetMods.ConvertAll(mod => mod.skillGuid)); }
                }

                /// <summary>
                /// The links of the preset mods that vary the colours (colour variation entries).
                /// </summary>
                public global::Assets.Scripts.Database.DBLinks ColorVariationMods
                {
                    // Passes the same full guid list as HumanoidVariationMods, and only the type
                    // argument differs, so if entries of other kinds are dropped, that is done
                    // inside DBLinks.Of.
                    get { return global::Assets.Scripts.Database.DBLinks.Of<global::Assets.Scripts.Mission.Definitions.ColorData.ColorVariation>(_presetMods.ConvertAll(mod => mod.skillGuid)); }
                }

                private IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            [Serializable, ProtoContract(Name = @"ItemTemplateRef")]
            public partial class ItemTemplateRef : IExtensible
            {
                /// <summary>
                /// Same shape as ItemTemplateTableRef one level down: a template name as a plain
                /// string, a required fixed-size float weight and an optional Criteria that stays
                /// null when absent.
                /// </summary>
                private string _itemTemplateName;

                [ProtoMember(1, IsRequired = true, Name = @"itemTemplateName", DataFormat = ProtoBuf.DataFormat.Default)]
                public string itemTemplateName
                {
                    get { return this._itemTemplateName; }
                    set { this._itemTemplateName = value; }
                }

                private float _weight;

                [ProtoMember(2, IsRequired = true, Name = @"weight", DataFormat = ProtoBuf.DataFormat.FixedSize)]
                public float weight
                {
                    get { return this._weight; }
                    set { this._weight = value; }
                }

                private Criteria _criteria = null;

                [DefaultValue(null), ProtoMember(3, IsRequired = false, Name = @"criteria", DataFormat = ProtoBuf.DataFormat.Default)]
                public Criteria criteria
                {
                    get { return this._criteria; }
                    set { this._criteria = value; }
                }

                private IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            /// <summary>
            /// Required, and null on a new template table until set.
            /// </summary>
            private string _name;

            [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return this._name; }
                set { this._name = value; }
            }

            /// <summary>
            /// Getter-only list of template references, appended to in payload order when read.
            /// </summary>
            private readonly List<ItemTemplateRef> _itemTemplateRefs = new List<ItemTemplateRef>();

            [ProtoMember(2, Name = @"itemTemplateRefs", DataFormat = ProtoBuf.DataFormat.Default)]
            public List<ItemTemplateRef> itemTemplateRefs
            {
                get { return _itemTemplateRefs; }
            }

            private IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Field 1 of the master message; each entry pairs one Range with a list of macro tables.
        /// </summary>
        private readonly List<global::AcierProtocol.ItemMasterTable.ItemMacroTableRange> _itemMacroTableRanges = new List<global::AcierProtocol.ItemMasterTable.ItemMacroTableRange>();

        [ProtoMember(1, Name = @"itemMacroTableRanges", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<global::AcierProtocol.ItemMasterTable.ItemMacroTableRange> itemMacroTableRanges
        {
            get { return _itemMacroTableRanges; }
        }

        /// <summary>
        /// Field 2; tables found here hold template references only by name.
        /// </summary>
        private readonly List<ItemTemplateTable> _itemTemplateTables = new List<ItemTemplateTable>();

        [ProtoMember(2, Name = @"itemTemplateTables", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ItemTemplateTable> itemTemplateTables
        {
            get { return _itemTemplateTables; }
        }

        /// <summary>
        /// Field 3; each mod table holds a name and its list of mods.
        /// </summary>
        private readonly List<ItemModTable> _itemModTables = new List<ItemModTable>();

        [ProtoMember(3, Name = @"itemModTables", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ItemModTable> itemModTables
        {
            get { return _itemModTables; }
        }

        /// <summary>
        /// Templates held here are whole objects, while template tables refer to templates only by
        /// name.
        /// </summary>
        private readonly List<ItemTemplateTable.ItemTemplate> _itemTemplates = new List<ItemTemplateTable.ItemTemplate>();

        [ProtoMember(4, Name = @"itemTemplates", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ItemTemplateTable.ItemTemplate> itemTemplates
        {
            get { return _itemTemplates; }
        }

        /// <summary>
        /// Optional 64-bit number: 0 is both the start value and the default left off the wire, so
        /// a table written with version 0 carries no field 5.
        /// </summary>
        private long _version = 0;

        [DefaultValue(0L), ProtoMember(5, IsRequired = false, Name = @"version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary>
        /// Keeps fields the master contract does not declare, created on first request only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
