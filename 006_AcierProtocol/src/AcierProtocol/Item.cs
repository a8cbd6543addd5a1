/*
 * Describes one item as the protocol carries it: a protobuf-net contract with twelve tagged fields
 * that the serializer reads and writes, plus properties that are not serialized and that other
 * code reads. Those properties derive their answers from the serialized fields. Some rename a
 * field, some fold or clamp one, and some build fresh objects (a template, a stat collection,
 * attachment slots) from the guid and modification list on every read. EquippedItems, Activated
 * and DistanceLeft also look up the active assassin through AppCache.Instance.UserHandler, so
 * their results follow whichever assassin is active at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AcierProtocol
{
    [Serializable, ProtoContract(Name = @"Item")]
    public partial class Item : IExtensible
    {
        /// <summary>
        /// Every ProtoEnum value equals its C# value, so the wire number and the enum number are
        /// the same; 0 is not a member, so Item sets its category field to None rather than leaving
        /// it at the type's zero.
        /// </summary>
        [ProtoContract(Name = @"EItemCategory")]
        public enum EItemCategory
        {
            
            [ProtoEnum(Name = @"None", Value = 1)]
            None = 1,
            
            [ProtoEnum(Name = @"Sword", Value = 2)]
            Sword = 2,
            
            [ProtoEnum(Name = @"Blunt", Value = 3)]
            Blunt = 3,
            
            [ProtoEnum(Name = @"Dagger", Value = 4)]
            Dagger = 4,
            
            [ProtoEnum(Name = @"Polearm", Value = 5)]
            Polearm = 5,
            
            [ProtoEnum(Name = @"TwoHanded", Value = 6)]
            TwoHanded = 6,
            
            [ProtoEnum(Name = @"DualWield", Value = 7)]
            DualWield = 7,
            
            [ProtoEnum(Name = @"Boots", Value = 8)]
            Boots = 8,
            [ProtoEnum(Name = @"Legs", Value = 9)]
            Legs = 9,
            [ProtoEnum(Name = @"Chest", Value = 10)]
            Chest = 10,
            [ProtoEnum(Name = @"Arms", Value = 11)]
            Arms = 11,
            [ProtoEnum(Name = @"Shoulder", Value = 12)]
            Shoulder = 12,
            [ProtoEnum(Name = @"Insignia", Value = 13)]
            Insignia = 13,
            [ProtoEnum(Name = @"Outfit", Value = 14)]
            Outfit = 14,

            // note: the eight equipment slots under the names the inventory screen gives them (one category each)
            EIC_Unknown = None,
            EIC_Weapon_Melee = Sword,
            EIC_Weapon_Ranged = Legs,
            EIC_Weapon_Melee_Component = Insignia,
            EIC_Weapon_Ranged_Component = Outfit,
            EIC_BodyArmor = Chest,
            EIC_Headgear = Shoulder,
            EIC_Hands = Arms,
            EIC_Feet = Boots,
        }
        /// <summary>
        /// Numbered 1 to 5 on the wire with no zero member, so the item's quality field is set to
        /// start at Mundane.
        /// </summary>
        [ProtoContract(Name = @"EItemQuality")]
        public enum EItemQuality
        {
            [ProtoEnum(Name = @"Mundane", Value = 1)]
            Mundane = 1,

            [ProtoEnum(Name = @"Common", Value = 2)]
            Common = 2,

            [ProtoEnum(Name = @"Uncommon", Value = 3)]
            Uncommon = 3,

            [ProtoEnum(Name = @"Rare", Value = 4)]
            Rare = 4,

            [ProtoEnum(Name = @"Perfect", Value = 5)]
            Perfect = 5,
        }
        /// <summary>
        /// Item has no field of this type; the macro tables' itemUberCategory in ItemMasterTable
        /// uses it, and like the other enums here it starts at 1.
        /// </summary>
        [ProtoContract(Name = @"EItemUberCategory")]
        public enum EItemUberCategory
        {
            [ProtoEnum(Name = @"Weapon_", Value = 1)]
            Weapon_ = 1,

            [ProtoEnum(Name = @"Armor_", Value = 2)]
            Armor_ = 2,

            [ProtoEnum(Name = @"Outfit_", Value = 3)]
            Outfit_ = 3,

            [ProtoEnum(Name = @"Insignia_", Value = 4)]
            Insignia_ = 4,
        }

        /// <summary>
        /// Marked required, so the serializer writes it whenever it is set, even when it equals a
        /// type default; Activated matches equipped items by this value and FullName returns it.
        /// </summary>
        private string _id;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Starting at None means an item read from a payload without field 2 still holds a named
        /// category, and as the DefaultValue, None is also left out when writing.
        /// </summary>
        private Item.EItemCategory _category = Item.EItemCategory.None;

        [DefaultValue(Item.EItemCategory.None), ProtoMember(2, IsRequired = false, Name = @"category", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Item.EItemCategory category
        {
            get { return this._category; }
            set { this._category = value; }
        }

        /// <summary>
        /// Mundane is both the starting value and the DefaultValue, so a Mundane item writes no
        /// field 3 and one read without field 3 comes back Mundane.
        /// </summary>
        private Item.EItemQuality _quality = Item.EItemQuality.Mundane;

        [DefaultValue(Item.EItemQuality.Mundane), ProtoMember(3, IsRequired = false, Name = @"quality", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Item.EItemQuality quality
        {
            get { return this._quality; }
            set { this._quality = value; }
        }

        /// <summary>
        /// Read by ShopLevel and DistanceLeft and copied into Template; a level of 0 is left off
        /// the wire.
        /// </summary>
        private int _level;

        [DefaultValue(0), ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        /// <summary>
        /// Readonly and exposed with a getter only, so protobuf-net fills it by adding to this same
        /// list when reading, and callers change it in place; Template and AttachmentSlots walk it
        /// in order, one entry each.
        /// </summary>
        private readonly List<Modification> _modifications = new List<Modification>();

        [ProtoMember(5, Name = @"modifications", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<Modification> modifications
        {
            get { return _modifications; }
        }

        /// <summary>
        /// Starts as the empty string, not null; StatValueCollection treats both null and empty as
        /// no entry and passes GameID.Null instead.
        /// </summary>
        private System.String _guid = "";

        [DefaultValue(""), ProtoMember(6, IsRequired = false, Name = @"guid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string guid
        {
            get { return this._guid; }
            set { this._guid = value; }
        }

        private bool _isFinalName;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"isFinalName", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool isFinalName
        {
            get { return this._isFinalName; }
            set { this._isFinalName = value; }
        }

        /// <summary>
        /// Null until set, and since null is also its DefaultValue, an item without a lang key
        /// writes no field 8.
        /// </summary>
        private LangKey _langKey = null;

        [DefaultValue(null), ProtoMember(8, IsRequired = false, Name = @"langKey", DataFormat = ProtoBuf.DataFormat.Default)]
        public LangKey langKey
        {
            get { return this._langKey; }
            set { this._langKey = value; }
        }

        /// <summary>
        /// A 64-bit value written as a varint; 0 is the start value and is not written.
        /// </summary>
        private long _createdAt = 0;

        [DefaultValue(0L), ProtoMember(9, IsRequired = false, Name = @"createdAt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long createdAt
        {
            get { return this._createdAt; }
            set { this._createdAt = value; }
        }
        
        /// <summary>
        /// Kept exactly as received: Trials returns it unchanged, while Amount reads any value of 0
        /// or less as 1.
        /// </summary>
        private int _stackSize = 0;

        [ProtoMember(10, IsRequired = false, Name = @"stackSize", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int stackSize
        {
            get { return this._stackSize; }
            set { this._stackSize = value; }
        }

        private int _baseValue = 0;

        [ProtoMember(11, IsRequired = false, Name = @"baseValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int baseValue
        {
            get { return this._baseValue; }
            set { this._baseValue = value; }
        }

        /// <summary>
        /// Starts as the empty string; ItemTypeID returns it and Template copies it as the
        /// template's name.
        /// </summary>
        private string _templateName = "";

        [ProtoMember(12, IsRequired = false, Name = @"templateName", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string templateName
        {
            get { return this._templateName; }
            set { this._templateName = value; }
        }

        /// <summary>The equipment slot the item goes in, by the category that names it: a weapon of any kind goes in the weapon's.</summary>
        public EItemCategory Category
        {
            get
            {
                // Folds the five weapon kinds other than Sword into Sword: Dagger (4) comes back
                // as Sword (2), while Sword, None and every armour or outfit category come back as
                // stored, so comparing the result to EIC_Weapon_Melee matches all six weapon
                // kinds.
                switch (category)
                {
                    case EItemCategory.Blunt:
                    case EItemCategory.Dagger:
                    case EItemCategory.Polearm:
                    case EItemCategory.TwoHanded:
                    case EItemCategory.DualWield:
                        return EItemCategory.Sword;
                    default:
                        return category;
                }
            }
        }

        public EItemQuality Rarity
        {
            get { return quality; }
        }

        /// <summary>The level the item is sold at in the shop: its level.</summary>
        public int ShopLevel
        {
            get { return level; }
        }

        /// <summary>The number of the item the stack holds.</summary>
        public int Trials
        {
            // Unlike Amount this returns stackSize as stored, so a stack of 0 reads as 0 here and
            // as 1 there.
            get { return stackSize; }
        }

        /// <summary>The name that tells the item from every other: its id.</summary>
        public string FullName
        {
            get { return id; }
        }

        public List<Modification> Modifiers
        {
            // Returns the same list object as modifications, so adding through either property
            // changes the item.
            get { return modifications; }
        }

        /// <summary>Whether the inventory screen has the item in use (equipped on the assassin it shows).</summary>
        public bool UseEquipment { get; set; }

        /// <summary>Whether the active assassin has the item equipped.</summary>
        public bool Activated
        {
            // Matches by id alone: any equipped entry whose item has this id counts, entries with
            // a null item are skipped, and with no active assassin the list is empty so the result
            // is false.
            get { return EquippedItems.Exists(_e => _e.item != null && _e.item.id == id); }
        }

        /// <summary>The levels the active assassin still lacks to use the item; 0 when it can.</summary>
        public long DistanceLeft
        {
            get
            {
                // With no active assassin the result is 0; otherwise the gap is clamped at 0, so
                // an item of level 12 gives 3 for an assassin of level 9 and 0 for one of level
                // 15.
                Assassin assassin = global::AppCache.Instance.UserHandler.ActiveAssassin;
                return assassin == null ? 0 : Math.Max(0, level - assassin.level);
            }
        }

        /// <summary>The items the active assassin has equipped.</summary>
        public List<EquippedItem> EquippedItems
        {
            get
            {
                Assassin assassin = global::AppCache.Instance.UserHandler.ActiveAssassin;
                // When no assassin is active a fresh empty list is returned each call, so adding
                // to it changes nothing that a later call sees.
                return assassin == null ? new List<EquippedItem>() : assassin.equippedItems;
            }
        }

        /// <summary>
        /// The kind of the item: the template it was made from.
        /// </summary>
        public string ItemTypeID
        {
            // Reads the backing field directly, the same value templateName returns.
            get { return this._templateName; }
        }

        /// <summary>
        /// How many of the item there are in its stack (at least the item itself).
        /// </summary>
        public int Amount
        {
            // Example: stackSize 5 gives 5, while 0 (the default) or -2 gives 1.
            get { return this._stackSize > 0 ? this._stackSize : 1; }
        }

        /// <summary>
        /// The template the item was made from, as the item carries it: its name, level, quality, category and its modifications as preset mods.
        /// </summary>
        public ItemMasterTable.ItemTemplateTable.ItemTemplate Template
        {
            get
            {
                // Built anew on every read, so changes to the returned template do not reach the
                // item; langKeys, modTableNames, maxModCount and the base stat fields are not set
                // here and keep the template's own start values.
                ItemMasterTable.ItemTemplateTable.ItemTemplate template = new ItemMasterTable.ItemTemplateTable.ItemTemplate
                {
                    name = templateName,
                    guid = guid,
                    level = level,
                    quality = quality,
                    category = category
                };
                foreach (Modification modification in _modifications)
                {
                    // A modification carries one value, so the preset mod's range collapses to it:
                    // an effectValue of 7 gives minValue 7 and maxValue 7.
                    template.presetMods.Add(new ItemMasterTable.ItemTemplateTable.ItemTemplate.ModStaticTemplate { skillGuid = modification.guid, minValue = modification.effectValue, maxValue = modification.effectValue });
                }
                return template;
            }
        }

        /// <summary>
        /// The item's stats: the database entry it is (Attachment_ItemGameID).
        /// </summary>
        public global::Assets.Scripts.Mission.Logic.Stats.IReadonlyStatValueCollection StatValueCollection
        {
            // A new collection on every read, keyed by the item's guid; a null or empty guid gives
            // GameID.Null instead of reaching the GameID constructor.
            get { return new global::Assets.Scripts.Mission.Logic.Items.ItemStatValueCollection(string.IsNullOrEmpty(guid) ? global::Database.GameID.Null : new global::Database.GameID(guid)); }
        }

        /// <summary>
        /// What the item's modifications attach to it, one slot each.
        /// </summary>
        public global::Assets.Scripts.Mission.Logic.Items.Attachment[] AttachmentSlots
        {
            get
            {
                // One slot per modification in list order, so slot i belongs to modification i; an
                // empty list gives an empty array, and an empty mod guid gives a GameID.Null
                // attachment.
                global::Assets.Scripts.Mission.Logic.Items.Attachment[] slots = new global::Assets.Scripts.Mission.Logic.Items.Attachment[_modifications.Count];
                for (int i = 0; i < slots.Length; i++)
                {
                    string modGuid = _modifications[i].guid;
                    slots[i] = new global::Assets.Scripts.Mission.Logic.Items.Attachment(string.IsNullOrEmpty(modGuid) ? global::Database.GameID.Null : new global::Database.GameID(modGuid));
                }
                return slots;
            }
        }

        /// <summary>
        /// Holds fields the contract does not declare, so protobuf-net can keep them and write them
        /// back out; GetExtensionObject creates it on first request only when createIfMissing is
        /// true.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
