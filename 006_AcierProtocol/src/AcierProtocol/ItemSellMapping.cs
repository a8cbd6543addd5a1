/*
 * Holds sell-price settings as a protobuf-net message: a top-level salePercentage and version,
 * plus a list of QualityMapping entries, each holding its own list of LevelMapping level/amount
 * pairs. Data moves only through serialization. A reader fills all three levels by nesting, so
 * finding an amount means walking qualityMapping to the wanted quality and then levelMappings to
 * the wanted level; no class here does that lookup. Each class keeps wire fields with tags it does
 * not know in its own extension object, so they survive a read followed by a rewrite.
 */
using System;
using System.ComponentModel;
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
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemSellMapping")]
  public class ItemSellMapping : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Zero is both the field's starting value and its declared default, so a percentage of 0 is
    /// not written, and a message with no field 1 reads back as 0.
    /// </summary>
    private double _salePercentage = default(double);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"salePercentage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double salePercentage
    {
      get => _salePercentage;
      set => _salePercentage = value;
    }
    /// <summary>
    /// The list is created once and has no setter. protobuf-net adds decoded entries to it, so
    /// merging a message into an existing object appends entries rather than replacing them. Wire
    /// order is kept, and nothing rejects two entries for the same quality.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemSellMapping.QualityMapping> _qualityMapping = new global::System.Collections.Generic.List<ItemSellMapping.QualityMapping>();
    [global::ProtoBuf.ProtoMember(2, Name=@"qualityMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemSellMapping.QualityMapping> qualityMapping => _qualityMapping;
    /// <summary>
    /// Written as a varint and left out when 0. A negative version would still be valid, but it
    /// would take ten bytes under two's-complement varint encoding.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version
    {
      get => _version;
      set => _version = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Gives protobuf-net a place to keep fields whose tags this class does not declare, and to
    /// write them back on the next serialize. The store is created lazily, only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QualityMapping")]
    public class QualityMapping : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// The starting value and DefaultValue both name Mundane. A Mundane entry therefore sends no
      /// field 1, and an entry with no field 1 reads back as Mundane.
      /// </summary>
      private Item.EItemQuality _quality = Item.EItemQuality.Mundane;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(Item.EItemQuality.Mundane)]
      public Item.EItemQuality quality
      {
        get => _quality;
        set => _quality = value;
      }
      /// <summary>
      /// Per-level amounts for this quality, read-only and appended to on decode like the outer
      /// list. Nothing keeps the levels sorted or unique.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ItemSellMapping.QualityMapping.LevelMapping> _levelMappings = new global::System.Collections.Generic.List<ItemSellMapping.QualityMapping.LevelMapping>();
      [global::ProtoBuf.ProtoMember(2, Name=@"levelMappings", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ItemSellMapping.QualityMapping.LevelMapping> levelMappings => _levelMappings;
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelMapping")]
      public class LevelMapping : global::ProtoBuf.IExtensible
      {

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
          get => _level;
          set => _level = value;
        }
        /// <summary>
        /// A long amount stored as a varint. An amount of 0 is not written, so a level that is
        /// present with amount 0 looks the same on the wire as a level with no amount set.
        /// </summary>
        private long _amount = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long amount
        {
          get => _amount;
          set => _amount = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  }
  
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0108
#pragma warning restore CS8981
#pragma warning restore CS8618
#pragma warning restore CS8632
