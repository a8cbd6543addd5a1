/*
 * Declares protobuf-net message contracts for shop tables, skill wheels, reward and time tables,
 * tracking info, status feeds and assassin requests and responses. Each class is a plain data
 * holder: private fields back properties tagged with ProtoMember numbers, and those numbers, not
 * the names, identify the fields on the wire. Every list property is get-only, so the deserializer
 * appends into the existing list instead of replacing it. Every class implements IExtensible, so
 * fields with tags it does not declare are kept and written back out. SkillWheel is the only class
 * with logic: its Wheel property groups the flat entry list into fixed segments and fills in the
 * positions that are missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
/// <summary>
/// One shop module: an id, an item definition guid, two LangKey references and two lists of nested
/// settings. There are two distinct nested types with the contract name "QualitySetting".
/// protobuf-net picks the type from the member's declared C# type, so ShopModule.QualitySetting and
/// ShopModule.ModuleSkillConf.QualitySetting are told apart by their nesting, not by that name.
/// </summary>
[Serializable, ProtoContract(Name="ShopModule")]
public class ShopModule : IExtensible
{
  /// <summary>
  /// Strings start as "", which matches DefaultValue(""). An unset id is therefore left off the
  /// wire, and an absent field decodes as "" rather than null, because the constructor's
  /// initializer value is kept.
  /// </summary>
  private string _moduleId = "";
  private string _itemDefGuid = "";
  /// <summary>
  /// Reference members start as null; a null member is not written, and an absent one stays null
  /// after decoding.
  /// </summary>
  private LangKey _nameLangKey;
  private LangKey _descLangKey;
  /// <summary>
  /// The lists are readonly and exposed get-only. Callers fill them with Add, and decoding a
  /// message that carries two tag-5 items yields a list of two.
  /// </summary>
  private readonly List<ShopModule.ModuleSkillConf> _skillConfs = new List<ShopModule.ModuleSkillConf>();
  private readonly List<ShopModule.QualitySetting> _qualitySettings = new List<ShopModule.QualitySetting>();
  /// <summary>
  /// Holds any fields this contract does not declare, so they survive a decode followed by an
  /// encode. Extensible.GetExtensionObject creates it lazily.
  /// </summary>
  private IExtension extensionObject;

  /// <summary>
  /// The wire key combines the tag and the wire type: a length-delimited field with tag 1 gets key
  /// (1 &lt;&lt; 3) | 2 = 10. Renumbering a tag breaks compatibility with any peer that uses the
  /// old number.
  /// </summary>
  [ProtoMember(1, IsRequired=false, Name="moduleId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string moduleId
  {
    get { return this._moduleId; }
    set
    {
      this._moduleId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="itemDefGuid", DataFormat=DataFormat.Default), DefaultValue("")]
  public string itemDefGuid
  {
    get { return this._itemDefGuid; }
    set
    {
      this._itemDefGuid = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="nameLangKey", DataFormat=DataFormat.Default), DefaultValue(null)]
  public LangKey nameLangKey
  {
    get { return this._nameLangKey; }
    set
    {
      this._nameLangKey = value;
    }
  }

  [ProtoMember(4, IsRequired=false, Name="descLangKey", DataFormat=DataFormat.Default), DefaultValue(null)]
  public LangKey descLangKey
  {
    get { return this._descLangKey; }
    set
    {
      this._descLangKey = value;
    }
  }

  /// <summary>
  /// Repeated members carry no DefaultValue. An empty list writes nothing, and each item is written
  /// as its own tagged, length-delimited entry.
  /// </summary>
  [ProtoMember(5, Name="skillConfs", DataFormat=DataFormat.Default)]
  public List<ShopModule.ModuleSkillConf> skillConfs
  {
    get
    {
      return this._skillConfs;
    }
  }

  [ProtoMember(6, Name="qualitySettings", DataFormat=DataFormat.Default)]
  public List<ShopModule.QualitySetting> qualitySettings
  {
    get
    {
      return this._qualitySettings;
    }
  }

  /// <summary>
  /// Returns the stored extension object, creating it only when createIfMissing is true. With false
  /// and nothing stored, the result is null.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  /// <summary>
  /// Settings for one skill of the module: the skill's guid plus a list of per-quality float
  /// parameters.
  /// </summary>
  [Serializable, ProtoContract(Name="ModuleSkillConf")]
  public class ModuleSkillConf : IExtensible
  {
    private string _skillGuid = "";
    private readonly List<ShopModule.ModuleSkillConf.QualitySetting> _qualitySettings = new List<ShopModule.ModuleSkillConf.QualitySetting>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="skillGuid", DataFormat=DataFormat.Default), DefaultValue("")]
    public string skillGuid
    {
      get { return this._skillGuid; }
      set
      {
        this._skillGuid = value;
      }
    }

    [ProtoMember(2, Name="qualitySettings", DataFormat=DataFormat.Default)]
    public List<ShopModule.ModuleSkillConf.QualitySetting> qualitySettings
    {
      get
      {
        return this._qualitySettings;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name="QualitySetting")]
    public class QualitySetting : IExtensible
    {
      /// <summary>
      /// The field starts at Mundane, the same value as DefaultValue, so a Mundane quality is not
      /// written and an absent quality decodes as Mundane.
      /// </summary>
      private Item.EItemQuality _quality = Item.EItemQuality.Mundane;
      private float _parameter;
      private IExtension extensionObject;

      /// <summary>
      /// TwosComplement writes the enum's underlying integer as a plain varint.
      /// </summary>
      [ProtoMember(1, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(Item.EItemQuality.Mundane)]
      public Item.EItemQuality quality
      {
        get { return this._quality; }
        set
        {
          this._quality = value;
        }
      }

      /// <summary>
      /// FixedSize stores the float as four raw bytes with wire type 5, so its key is (2 &lt;&lt;
      /// 3) | 5 = 21. A parameter of 0 matches DefaultValue(0f) and is omitted.
      /// </summary>
      [ProtoMember(2, IsRequired=false, Name="parameter", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
      public float parameter
      {
        get { return this._parameter; }
        set
        {
          this._parameter = value;
        }
      }

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
  }
  /// <summary>
  /// The module-level quality setting. Instead of a float parameter it carries a duration type and
  /// an unsigned duration for each quality.
  /// </summary>
  [Serializable, ProtoContract(Name="QualitySetting")]
  public class QualitySetting : IExtensible
  {
    private Item.EItemQuality _quality = Item.EItemQuality.Mundane;
    /// <summary>
    /// Time is both the initial value and the DefaultValue, so a Time duration type is never
    /// written.
    /// </summary>
    private EShopItemDurationType _durationType = EShopItemDurationType.Time;
    private uint _duration;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(Item.EItemQuality.Mundane)]
    public Item.EItemQuality quality
    {
      get { return this._quality; }
      set
      {
        this._quality = value;
      }
    }

    [ProtoMember(2, IsRequired=false, Name="durationType", DataFormat=DataFormat.TwosComplement), DefaultValue(EShopItemDurationType.Time)]
    public EShopItemDurationType durationType
    {
      get { return this._durationType; }
      set
      {
        this._durationType = value;
      }
    }

    [ProtoMember(3, IsRequired=false, Name="duration", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint duration
    {
      get { return this._duration; }
      set
      {
        this._duration = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
/// <summary>
/// The shop catalog: a version number plus lists of modules and bundles. Both lists decode in the
/// order they appear on the wire.
/// </summary>
[Serializable, ProtoContract(Name="ShopTable")]
public class ShopTable : IExtensible
{
  private ulong _version;
  private readonly List<ShopModule> _modules = new List<ShopModule>();
  private readonly List<ShopBundle> _bundles = new List<ShopBundle>();
  private IExtension extensionObject;

  /// <summary>
  /// The version is an unsigned 64-bit value written as a varint, so small versions cost few bytes.
  /// </summary>
  [ProtoMember(1, IsRequired=false, Name="version", DataFormat=DataFormat.TwosComplement), DefaultValue(0f)]
  public ulong version
  {
    get { return this._version; }
    set
    {
      this._version = value;
    }
  }

  [ProtoMember(2, Name="modules", DataFormat=DataFormat.Default)]
  public List<ShopModule> modules
  {
    get
    {
      return this._modules;
    }
  }

  [ProtoMember(3, Name="bundles", DataFormat=DataFormat.Default)]
  public List<ShopBundle> bundles
  {
    get
    {
      return this._bundles;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// The wire carries only a flat list of entries. The Wheel property turns that list into
/// SegmentCount segments of SegmentSize entries each.
/// </summary>
[Serializable, ProtoContract(Name="SkillWheel")]
public class SkillWheel : IExtensible
{
  /// <summary>
  /// Wire order does not matter to Wheel, which looks entries up by their position field.
  /// </summary>
  private readonly List<SkillWheelEntry> _entries = new List<SkillWheelEntry>();
  private IExtension extensionObject;

  [ProtoMember(1, Name="entries", DataFormat=DataFormat.Default)]
  public List<SkillWheelEntry> entries
  {
    get
    {
      return this._entries;
    }
  }

  /// <summary>The number of segments of the wheel and of entries of a segment.</summary>
  public const int SegmentCount = 4;
  /// <summary>
  /// Together the two constants give 4 × 4 = 16 positions, 0 to 15. Entries at any other position
  /// are kept in the list but appear in no segment.
  /// </summary>
  public const int SegmentSize = 4;

  /// <summary>Four entries of the wheel and the class whose skills they hold.</summary>
  public class Segment
  {
    /// <summary>
    /// The array is stored as given, not copied. Its entries are the same objects as those in
    /// SkillWheel's list, so edits made through a segment change the wheel that gets serialized.
    /// </summary>
    public Segment(SkillWheelEntry[] _entries)
    {
      Entries = _entries;
    }

    public SkillWheelEntry[] Entries { get; private set; }

    public Assassin.EClassTypeId Type
    {
      // Reads only the first entry. If the entries disagree, this reports entry 0's class. Wheel
      // always passes four entries, so index 0 exists.
      get { return Entries[0].classType; }
      set
      {
        // Writes the class to every entry, so the getter returns the new value afterwards.
        foreach (SkillWheelEntry entry in Entries)
          entry.classType = value;
      }
    }
  }

  /// <summary>
  /// The wheel as its segments: the entry at position segment * SegmentSize + index is the index-th of the segment;
  /// the positions the server sent no entry for get an empty one.
  /// </summary>
  public Segment[] Wheel
  {
    get
    {
      // Each read builds new Segment and array objects, but the entries inside them are reused
      // from _entries.
      Segment[] wheel = new Segment[SegmentCount];
      for (int segment = 0; segment < SegmentCount; segment++)
      {
        SkillWheelEntry[] segmentEntries = new SkillWheelEntry[SegmentSize];
        for (int i = 0; i < SegmentSize; i++)
        {
          // Row-major position: for example segment 2, index 3 gives 2 × 4 + 3 = 11.
          int position = segment * SegmentSize + i;
          // Find scans the list and returns the first match, so when two entries share a position,
          // only the earlier one appears in the wheel; the other stays in the list.
          SkillWheelEntry entry = this._entries.Find(_e => _e.position == position);
          // When no entry exists for a position, a new one is created and appended to _entries.
          // Reading Wheel therefore changes the message: afterwards the list holds every position
          // from 0 to 15, and the filler entries (tier 0, class None) are serialized with it.
          if (entry == null)
          {
            entry = new SkillWheelEntry { position = position };
            this._entries.Add(entry);
          }
          segmentEntries[i] = entry;
        }
        // The segment holds the four entries in index order, so Entries[i] is position segment × 4
        // + i.
        wheel[segment] = new Segment(segmentEntries);
      }
      return wheel;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// One slot of the skill wheel: a tier id, a position and a class. m_entryType has no ProtoMember,
/// so it is not sent and keeps its default after decoding.
/// </summary>
[Serializable, ProtoContract(Name="SkillWheelEntry")]
public class SkillWheelEntry : IExtensible
{
  /// <summary>
  /// Ints use TwosComplement varints. A negative tier, position, cost or level is therefore encoded
  /// in ten bytes, while 0 matches DefaultValue(0) and is omitted.
  /// </summary>
  private int _tierId;
  private int _position;
  /// <summary>
  /// Starts as None, the same as its DefaultValue. A filler entry made by Wheel therefore writes
  /// only its position, and nothing at all when that position is 0.
  /// </summary>
  private Assassin.EClassTypeId _classType = Assassin.EClassTypeId.None;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    get { return this._tierId; }
    set
    {
      this._tierId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="position", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int position
  {
    get { return this._position; }
    set
    {
      this._position = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="classType", DataFormat=DataFormat.TwosComplement), DefaultValue(Assassin.EClassTypeId.None)]
  public Assassin.EClassTypeId classType
  {
    get { return this._classType; }
    set
    {
      this._classType = value;
    }
  }

  /// <summary>The tier of the skill the entry holds (0: none).</summary>
  public int TierID
  {
    // TierID, m_iSkillIndex and tierId all read and write the same _tierId. A write through any of
    // them changes serialized field 1 and what IsEmpty reports.
    get { return this._tierId; }
    set { this._tierId = value; }
  }

  /// <summary>The wheel box the entry sits in (its position).</summary>
  public int m_iBoxIndex
  {
    // m_iBoxIndex and position share _position, so changing the box index moves the entry to
    // another place in the segments Wheel builds.
    get { return this._position; }
    set { this._position = value; }
  }

  /// <summary>The skill the entry holds (its tier id).</summary>
  public int m_iSkillIndex
  {
    get { return this._tierId; }
    set { this._tierId = value; }
  }

  /// <summary>What kind of wheel entry this is.</summary>
  public SkillWheelEntryType m_entryType;

  /// <summary>Whether the entry holds no skill; making it empty clears its tier.</summary>
  public bool IsEmpty
  {
    // The test is <= 0, so a negative tier id also counts as empty.
    get { return this._tierId <= 0; }
    set
    {
      // Only true has an effect: it resets the tier to 0. Setting false leaves the tier unchanged,
      // so it does not make an empty entry non-empty.
      if (value)
        this._tierId = 0;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Carries a single guid string, which is omitted when it is "".
/// </summary>
[Serializable, ProtoContract(Name="StaticObjectConfigurationData")]
public class StaticObjectConfigurationData : IExtensible
{
  private string _guid = "";
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="guid", DataFormat=DataFormat.Default), DefaultValue("")]
  public string guid
  {
    get { return this._guid; }
    set
    {
      this._guid = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// A versioned list of reward entries. Each entry names a reward and gives its xp, soft currency
/// amount and a list of named items or resources with amounts.
/// </summary>
[Serializable, ProtoContract(Name="StoryMissionRewardMapping")]
public class StoryMissionRewardMapping : IExtensible
{
  /// <summary>
  /// The entries list has tag 1 and the version has tag 2. The order of the declarations in the
  /// class has no effect on the wire.
  /// </summary>
  private readonly List<StoryMissionRewardMapping.Entry> _entries = new List<StoryMissionRewardMapping.Entry>();
  private long _version;
  private IExtension extensionObject;

  [ProtoMember(1, Name="entries", DataFormat=DataFormat.Default)]
  public List<StoryMissionRewardMapping.Entry> entries
  {
    get
    {
      return this._entries;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="version", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long version
  {
    get { return this._version; }
    set
    {
      this._version = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="Entry")]
  public class Entry : IExtensible
  {
    private string _name = "";
    /// <summary>
    /// xp is a 64-bit varint. The soft currency is a 32-bit int, so each has its own range.
    /// </summary>
    private long _xp;
    private int _softCurrency;
    private readonly List<StoryMissionRewardMapping.Entry.ItemOrResourceName> _itemsOrResources = new List<StoryMissionRewardMapping.Entry.ItemOrResourceName>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return this._name; }
      set
      {
        this._name = value;
      }
    }

    [ProtoMember(2, IsRequired=false, Name="xp", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long xp
    {
      get { return this._xp; }
      set
      {
        this._xp = value;
      }
    }

    [ProtoMember(3, IsRequired=false, Name="softCurrency", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int softCurrency
    {
      get { return this._softCurrency; }
      set
      {
        this._softCurrency = value;
      }
    }

    [ProtoMember(4, Name="itemsOrResources", DataFormat=DataFormat.Default)]
    public List<StoryMissionRewardMapping.Entry.ItemOrResourceName> itemsOrResources
    {
      get
      {
        return this._itemsOrResources;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    /// <summary>
    /// A name and amount pair. The class does not check the amount; zero is omitted on the wire and
    /// negative values pass through unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name="ItemOrResourceName")]
    public class ItemOrResourceName : IExtensible
    {
      private string _name = "";
      private int _amount;
      private IExtension extensionObject;

      [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
      public string name
      {
        get { return this._name; }
        set
        {
          this._name = value;
        }
      }

      [ProtoMember(2, IsRequired=false, Name="amount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
      public int amount
      {
        get { return this._amount; }
        set
        {
          this._amount = value;
        }
      }

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
  }
}
/// <summary>
/// A versioned list of named durations in seconds. The class applies no lookup, and entries decode
/// in wire order.
/// </summary>
[Serializable, ProtoContract(Name="TimeTable")]
public class TimeTable : IExtensible
{
  private readonly List<TimeTable.Entry> _entries = new List<TimeTable.Entry>();
  private long _version;
  private IExtension extensionObject;

  [ProtoMember(1, Name="entries", DataFormat=DataFormat.Default)]
  public List<TimeTable.Entry> entries
  {
    get
    {
      return this._entries;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="version", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long version
  {
    get { return this._version; }
    set
    {
      this._version = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="Entry")]
  public class Entry : IExtensible
  {
    private string _name = "";
    /// <summary>
    /// A 64-bit varint. For example 3600 seconds encodes in two bytes, 0x90 0x1C, after its key.
    /// </summary>
    private long _timeInSeconds;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return this._name; }
      set
      {
        this._name = value;
      }
    }

    [ProtoMember(2, IsRequired=false, Name="timeInSeconds", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long timeInSeconds
    {
      get { return this._timeInSeconds; }
      set
      {
        this._timeInSeconds = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
/// <summary>
/// A versioned list of threshold and value pairs. No sorting or lookup happens here; the pairs keep
/// the order they had on the wire.
/// </summary>
[Serializable, ProtoContract(Name="TimeToHardCurrencyMapping")]
public class TimeToHardCurrencyMapping : IExtensible
{
  private readonly List<TimeToHardCurrencyMapping.Entry> _entries = new List<TimeToHardCurrencyMapping.Entry>();
  private long _version;
  private IExtension extensionObject;

  [ProtoMember(1, Name="entries", DataFormat=DataFormat.Default)]
  public List<TimeToHardCurrencyMapping.Entry> entries
  {
    get
    {
      return this._entries;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="version", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long version
  {
    get { return this._version; }
    set
    {
      this._version = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="Entry")]
  public class Entry : IExtensible
  {
    /// <summary>
    /// Both fields are unsigned 32-bit values written as varints, so they cannot hold negatives.
    /// </summary>
    private uint _threshold;
    private uint _value;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="threshold", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint threshold
    {
      get { return this._threshold; }
      set
      {
        this._threshold = value;
      }
    }

    [ProtoMember(2, IsRequired=false, Name="value", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint value
    {
      get { return this._value; }
      set
      {
        this._value = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
/// <summary>
/// App details sent for tracking: build number, protocol version, launch time, language, bundle
/// version and a list of session open and close records.
/// </summary>
[Serializable, ProtoContract(Name="TrackingAppInfo")]
public class TrackingAppInfo : IExtensible
{
  private string _buildNumber = "";
  /// <summary>
  /// A 32-bit varint. When it is 0 it is not written, and the peer reads it as 0 as well.
  /// </summary>
  private int _serverProtocolVersion;
  private long _appLaunchTime;
  private string _appLanguage = "";
  private string _bundleVersion = "";
  private readonly List<SessionOpenCloseInfo> _sessionInfo = new List<SessionOpenCloseInfo>();
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="buildNumber", DataFormat=DataFormat.Default), DefaultValue("")]
  public string buildNumber
  {
    get { return this._buildNumber; }
    set
    {
      this._buildNumber = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="serverProtocolVersion", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int serverProtocolVersion
  {
    get { return this._serverProtocolVersion; }
    set
    {
      this._serverProtocolVersion = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="appLaunchTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long appLaunchTime
  {
    get { return this._appLaunchTime; }
    set
    {
      this._appLaunchTime = value;
    }
  }

  [ProtoMember(4, IsRequired=false, Name="appLanguage", DataFormat=DataFormat.Default), DefaultValue("")]
  public string appLanguage
  {
    get { return this._appLanguage; }
    set
    {
      this._appLanguage = value;
    }
  }

  [ProtoMember(5, IsRequired=false, Name="bundleVersion", DataFormat=DataFormat.Default), DefaultValue("")]
  public string bundleVersion
  {
    get { return this._bundleVersion; }
    set
    {
      this._bundleVersion = value;
    }
  }

  [ProtoMember(6, Name="sessionInfo", DataFormat=DataFormat.Default)]
  public List<SessionOpenCloseInfo> sessionInfo
  {
    get
    {
      return this._sessionInfo;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Three device strings; each is left off the wire while it is "".
/// </summary>
[Serializable, ProtoContract(Name="TrackingDeviceInfo")]
public class TrackingDeviceInfo : IExtensible
{
  private string _device = "";
  private string _os = "";
  private string _deviceLanguage = "";
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="device", DataFormat=DataFormat.Default), DefaultValue("")]
  public string device
  {
    get { return this._device; }
    set
    {
      this._device = value;
    }
  }

  /// <summary>
  /// Attribute order in the brackets has no effect; the tag is still 2.
  /// </summary>
  [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="os", DataFormat=DataFormat.Default)]
  public string os
  {
    get { return this._os; }
    set
    {
      this._os = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="deviceLanguage", DataFormat=DataFormat.Default), DefaultValue("")]
  public string deviceLanguage
  {
    get { return this._deviceLanguage; }
    set
    {
      this._deviceLanguage = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Requests training for one assassin by id, skill class, tier and skill type. The tags run
/// skillClass = 2 and tierId = 3, the reverse of UnlockPassiveSkillRequest and UnlockTierRequest.
/// </summary>
[Serializable, ProtoContract(Name="TrainAssassinRequest")]
public class TrainAssassinRequest : IExtensible
{
  private string _assassinId = "";
  private AssassinSkillInTraining.SkillClass _skillClass = AssassinSkillInTraining.SkillClass.None_SkillClass;
  private int _tierId;
  /// <summary>
  /// Active is both the initial value and the DefaultValue, so an Active request omits the field.
  /// The receiver gets Active only if its contract uses the same default.
  /// </summary>
  private AssassinSkillInTraining.SkillType _skillType = AssassinSkillInTraining.SkillType.Active;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    get { return this._assassinId; }
    set
    {
      this._assassinId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="skillClass", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillClass.None_SkillClass)]
  public AssassinSkillInTraining.SkillClass skillClass
  {
    get { return this._skillClass; }
    set
    {
      this._skillClass = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    get { return this._tierId; }
    set
    {
      this._tierId = value;
    }
  }

  [ProtoMember(4, IsRequired=false, Name="skillType", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillType.Active)]
  public AssassinSkillInTraining.SkillType skillType
  {
    get { return this._skillType; }
    set
    {
      this._skillType = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Declares no fields. Anything a peer sends in it is kept only in the extension object.
/// </summary>
[Serializable, ProtoContract(Name="TrainAssassinResponse")]
public class TrainAssassinResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Wraps a list of TwitterStatus messages, which decode in wire order.
/// </summary>
[Serializable, ProtoContract(Name="TwitterFeed")]
public class TwitterFeed : IExtensible
{
  private readonly List<TwitterStatus> _statusMessages = new List<TwitterStatus>();
  private IExtension extensionObject;

  [ProtoMember(1, Name="statusMessages", DataFormat=DataFormat.Default)]
  public List<TwitterStatus> statusMessages
  {
    get
    {
      return this._statusMessages;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// A hashtag's text with two ints, start and end. The class stores them as given and does not check
/// their order or range.
/// </summary>
[Serializable, ProtoContract(Name="TwitterHashTagEntity")]
public class TwitterHashTagEntity : IExtensible
{
  private string _text = "";
  private int _start;
  private int _end;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
  public string text
  {
    get { return this._text; }
    set
    {
      this._text = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="start", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int start
  {
    get { return this._start; }
    set
    {
      this._start = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="end", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int end
  {
    get { return this._end; }
    set
    {
      this._end = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// One status message: a creation time as a 64-bit varint, text, favorite and retweet counts, and
/// lists of URL and hashtag entities.
/// </summary>
[Serializable, ProtoContract(Name="TwitterStatus")]
public class TwitterStatus : IExtensible
{
  private long _createdAt;
  private string _text = "";
  private int _favoriteCount;
  private int _retweetCount;
  private readonly List<TwitterUrlEntity> _urlEntity = new List<TwitterUrlEntity>();
  private readonly List<TwitterHashTagEntity> _hashTagEntity = new List<TwitterHashTagEntity>();
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="createdAt", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long createdAt
  {
    get { return this._createdAt; }
    set
    {
      this._createdAt = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
  public string text
  {
    get { return this._text; }
    set
    {
      this._text = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="favoriteCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int favoriteCount
  {
    get { return this._favoriteCount; }
    set
    {
      this._favoriteCount = value;
    }
  }

  [ProtoMember(4, IsRequired=false, Name="retweetCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int retweetCount
  {
    get { return this._retweetCount; }
    set
    {
      this._retweetCount = value;
    }
  }

  [ProtoMember(5, Name="urlEntity", DataFormat=DataFormat.Default)]
  public List<TwitterUrlEntity> urlEntity
  {
    get
    {
      return this._urlEntity;
    }
  }

  [ProtoMember(6, Name="hashTagEntity", DataFormat=DataFormat.Default)]
  public List<TwitterHashTagEntity> hashTagEntity
  {
    get
    {
      return this._hashTagEntity;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// A URL entity: the text, expanded and display strings, and start and end ints stored as given.
/// </summary>
[Serializable, ProtoContract(Name="TwitterUrlEntity")]
public class TwitterUrlEntity : IExtensible
{
  private string _text = "";
  private string _expandedUrl = "";
  private string _displayUrl = "";
  private int _start;
  private int _end;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
  public string text
  {
    get { return this._text; }
    set
    {
      this._text = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="expandedUrl", DataFormat=DataFormat.Default), DefaultValue("")]
  public string expandedUrl
  {
    get { return this._expandedUrl; }
    set
    {
      this._expandedUrl = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="displayUrl", DataFormat=DataFormat.Default), DefaultValue("")]
  public string displayUrl
  {
    get { return this._displayUrl; }
    set
    {
      this._displayUrl = value;
    }
  }

  /// <summary>
  /// DefaultValue is listed first here, but the member still has tag 4 and behaves like the others.
  /// </summary>
  [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="start", DataFormat=DataFormat.TwosComplement)]
  public int start
  {
    get { return this._start; }
    set
    {
      this._start = value;
    }
  }

  [ProtoMember(5, IsRequired=false, Name="end", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int end
  {
    get { return this._end; }
    set
    {
      this._end = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Names an assassin and an item by string id. Either one is omitted when it is "".
/// </summary>
[Serializable, ProtoContract(Name="UnequipItemRequest")]
public class UnequipItemRequest : IExtensible
{
  private string _assassinId = "";
  private string _itemId = "";
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    get { return this._assassinId; }
    set
    {
      this._assassinId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="itemId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string itemId
  {
    get { return this._itemId; }
    set
    {
      this._itemId = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Declares no fields; any fields it receives are kept only in the extension object.
/// </summary>
[Serializable, ProtoContract(Name="UnequipItemResponse")]
public class UnequipItemResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// A unit's guid, cost and unlock level. Each is omitted while it has its default value of "" or 0.
/// </summary>
[Serializable, ProtoContract(Name="UnitData")]
public class UnitData : IExtensible
{
  private string _guid = "";
  private int _cost;
  private int _unlockLevel;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="guid", DataFormat=DataFormat.Default), DefaultValue("")]
  public string guid
  {
    get { return this._guid; }
    set
    {
      this._guid = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="cost", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int cost
  {
    get { return this._cost; }
    set
    {
      this._cost = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="unlockLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int unlockLevel
  {
    get { return this._unlockLevel; }
    set
    {
      this._unlockLevel = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Identifies an assassin, a tier and a skill class. The tags run tierId = 2 and skillClass = 3, so
/// encoded bytes are not interchangeable with TrainAssassinRequest.
/// </summary>
[Serializable, ProtoContract(Name="UnlockPassiveSkillRequest")]
public class UnlockPassiveSkillRequest : IExtensible
{
  private string _assassinId = "";
  private int _tierId;
  /// <summary>
  /// None_SkillClass is both the initial value and the DefaultValue, so a request that never sets a
  /// class sends no class field.
  /// </summary>
  private AssassinSkillInTraining.SkillClass _skillClass = AssassinSkillInTraining.SkillClass.None_SkillClass;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    get { return this._assassinId; }
    set
    {
      this._assassinId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    get { return this._tierId; }
    set
    {
      this._tierId = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="skillClass", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillClass.None_SkillClass)]
  public AssassinSkillInTraining.SkillClass skillClass
  {
    get { return this._skillClass; }
    set
    {
      this._skillClass = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Declares no fields; the extension object keeps anything a peer adds.
/// </summary>
[ProtoContract(Name="UnlockPassiveSkillResponse"), Serializable]
public class UnlockPassiveSkillResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Same tags and defaults as UnlockPassiveSkillRequest, so the two encode identically for the same
/// values.
/// </summary>
[ProtoContract(Name="UnlockTierRequest"), Serializable]
public class UnlockTierRequest : IExtensible
{
  private string _assassinId = "";
  private int _tierId;
  private AssassinSkillInTraining.SkillClass _skillClass = AssassinSkillInTraining.SkillClass.None_SkillClass;
  private IExtension extensionObject;

  [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default)]
  public string assassinId
  {
    get { return this._assassinId; }
    set
    {
      this._assassinId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    get { return this._tierId; }
    set
    {
      this._tierId = value;
    }
  }

  [ProtoMember(3, IsRequired=false, Name="skillClass", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillClass.None_SkillClass)]
  public AssassinSkillInTraining.SkillClass skillClass
  {
    get { return this._skillClass; }
    set
    {
      this._skillClass = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Declares no fields; only unknown fields are kept, in the extension object.
/// </summary>
[Serializable, ProtoContract(Name="UnlockTierResponse")]
public class UnlockTierResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
/// <summary>
/// Sends a whole SkillWheel for one assassin. If Wheel was read before sending, the filler entries
/// it appended are sent too.
/// </summary>
[ProtoContract(Name="UpdateSkillWheelRequest"), Serializable]
public class UpdateSkillWheelRequest : IExtensible
{
  private string _assassinId = "";
  /// <summary>
  /// A null wheel is not written, and an absent wheel decodes as null.
  /// </summary>
  private SkillWheel _skillWheel;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    get { return this._assassinId; }
    set
    {
      this._assassinId = value;
    }
  }

  [ProtoMember(2, IsRequired=false, Name="skillWheel", DataFormat=DataFormat.Default), DefaultValue(null)]
  public SkillWheel skillWheel
  {
    get { return this._skillWheel; }
    set
    {
      this._skillWheel = value;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
}
