using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
[Serializable, ProtoContract(Name="ShopModule")]
public class ShopModule : IExtensible
{
  private string _moduleId;
  private string _itemDefGuid;
  private LangKey _nameLangKey;
  private LangKey _descLangKey;
  private readonly List<ShopModule.ModuleSkillConf> _skillConfs;
  private readonly List<ShopModule.QualitySetting> _qualitySettings;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="moduleId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string moduleId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="itemDefGuid", DataFormat=DataFormat.Default), DefaultValue("")]
  public string itemDefGuid
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="nameLangKey", DataFormat=DataFormat.Default), DefaultValue(null)]
  public LangKey nameLangKey
  {
    set
    {
    }
  }

  [ProtoMember(4, IsRequired=false, Name="descLangKey", DataFormat=DataFormat.Default), DefaultValue(null)]
  public LangKey descLangKey
  {
    set
    {
    }
  }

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

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="ModuleSkillConf")]
  public class ModuleSkillConf : IExtensible
  {
    private string _skillGuid;
    private readonly List<ShopModule.ModuleSkillConf.QualitySetting> _qualitySettings;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="skillGuid", DataFormat=DataFormat.Default), DefaultValue("")]
    public string skillGuid
    {
      set
      {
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
      private Item.EItemQuality _quality;
      private float _parameter;
      private IExtension extensionObject;

      [ProtoMember(1, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(Item.EItemQuality.Mundane)]
      public Item.EItemQuality quality
      {
        set
        {
        }
      }

      [ProtoMember(2, IsRequired=false, Name="parameter", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
      public float parameter
      {
        set
        {
        }
      }

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
  }
  [Serializable, ProtoContract(Name="QualitySetting")]
  public class QualitySetting : IExtensible
  {
    private Item.EItemQuality _quality;
    private EShopItemDurationType _durationType;
    private uint _duration;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(Item.EItemQuality.Mundane)]
    public Item.EItemQuality quality
    {
      set
      {
      }
    }

    [ProtoMember(2, IsRequired=false, Name="durationType", DataFormat=DataFormat.TwosComplement), DefaultValue(EShopItemDurationType.Time)]
    public EShopItemDurationType durationType
    {
      set
      {
      }
    }

    [ProtoMember(3, IsRequired=false, Name="duration", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint duration
    {
      set
      {
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
[Serializable, ProtoContract(Name="ShopTable")]
public class ShopTable : IExtensible
{
  private ulong _version;
  private readonly List<ShopModule> _modules;
  private readonly List<ShopBundle> _bundles;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="version", DataFormat=DataFormat.TwosComplement), DefaultValue(0f)]
  public ulong version
  {
    set
    {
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
[Serializable, ProtoContract(Name="SkillWheel")]
public class SkillWheel : IExtensible
{
  private readonly List<SkillWheelEntry> _entries;
  private IExtension extensionObject;

  [ProtoMember(1, Name="entries", DataFormat=DataFormat.Default)]
  public List<SkillWheelEntry> entries
  {
    get
    {
      return this._entries;
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="SkillWheelEntry")]
public class SkillWheelEntry : IExtensible
{
  private int _tierId;
  private int _position;
  private Assassin.EClassTypeId _classType;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="position", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int position
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="classType", DataFormat=DataFormat.TwosComplement), DefaultValue(Assassin.EClassTypeId.None)]
  public Assassin.EClassTypeId classType
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="StaticObjectConfigurationData")]
public class StaticObjectConfigurationData : IExtensible
{
  private string _guid;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="guid", DataFormat=DataFormat.Default), DefaultValue("")]
  public string guid
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="StoryMissionRewardMapping")]
public class StoryMissionRewardMapping : IExtensible
{
  private readonly List<StoryMissionRewardMapping.Entry> _entries;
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
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="Entry")]
  public class Entry : IExtensible
  {
    private string _name;
    private long _xp;
    private int _softCurrency;
    private readonly List<StoryMissionRewardMapping.Entry.ItemOrResourceName> _itemsOrResources;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
    public string name
    {
      set
      {
      }
    }

    [ProtoMember(2, IsRequired=false, Name="xp", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long xp
    {
      set
      {
      }
    }

    [ProtoMember(3, IsRequired=false, Name="softCurrency", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int softCurrency
    {
      set
      {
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
    [Serializable, ProtoContract(Name="ItemOrResourceName")]
    public class ItemOrResourceName : IExtensible
    {
      private string _name;
      private int _amount;
      private IExtension extensionObject;

      [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
      public string name
      {
        set
        {
        }
      }

      [ProtoMember(2, IsRequired=false, Name="amount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
      public int amount
      {
        set
        {
        }
      }

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
  }
}
[Serializable, ProtoContract(Name="TimeTable")]
public class TimeTable : IExtensible
{
  private readonly List<TimeTable.Entry> _entries;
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
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="Entry")]
  public class Entry : IExtensible
  {
    private string _name;
    private long _timeInSeconds;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
    public string name
    {
      set
      {
      }
    }

    [ProtoMember(2, IsRequired=false, Name="timeInSeconds", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long timeInSeconds
    {
      set
      {
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
[Serializable, ProtoContract(Name="TimeToHardCurrencyMapping")]
public class TimeToHardCurrencyMapping : IExtensible
{
  private readonly List<TimeToHardCurrencyMapping.Entry> _entries;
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
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name="Entry")]
  public class Entry : IExtensible
  {
    private uint _threshold;
    private uint _value;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=false, Name="threshold", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint threshold
    {
      set
      {
      }
    }

    [ProtoMember(2, IsRequired=false, Name="value", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint value
    {
      set
      {
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
[Serializable, ProtoContract(Name="TrackingAppInfo")]
public class TrackingAppInfo : IExtensible
{
  private string _buildNumber;
  private int _serverProtocolVersion;
  private long _appLaunchTime;
  private string _appLanguage;
  private string _bundleVersion;
  private readonly List<SessionOpenCloseInfo> _sessionInfo;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="buildNumber", DataFormat=DataFormat.Default), DefaultValue("")]
  public string buildNumber
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="serverProtocolVersion", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int serverProtocolVersion
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="appLaunchTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long appLaunchTime
  {
    set
    {
    }
  }

  [ProtoMember(4, IsRequired=false, Name="appLanguage", DataFormat=DataFormat.Default), DefaultValue("")]
  public string appLanguage
  {
    set
    {
    }
  }

  [ProtoMember(5, IsRequired=false, Name="bundleVersion", DataFormat=DataFormat.Default), DefaultValue("")]
  public string bundleVersion
  {
    set
    {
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
[Serializable, ProtoContract(Name="TrackingDeviceInfo")]
public class TrackingDeviceInfo : IExtensible
{
  private string _device;
  private string _os;
  private string _deviceLanguage;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="device", DataFormat=DataFormat.Default), DefaultValue("")]
  public string device
  {
    set
    {
    }
  }

  [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="os", DataFormat=DataFormat.Default)]
  public string os
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="deviceLanguage", DataFormat=DataFormat.Default), DefaultValue("")]
  public string deviceLanguage
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="TrainAssassinRequest")]
public class TrainAssassinRequest : IExtensible
{
  private string _assassinId;
  private AssassinSkillInTraining.SkillClass _skillClass;
  private int _tierId;
  private AssassinSkillInTraining.SkillType _skillType;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="skillClass", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillClass.None_SkillClass)]
  public AssassinSkillInTraining.SkillClass skillClass
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    set
    {
    }
  }

  [ProtoMember(4, IsRequired=false, Name="skillType", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillType.Active)]
  public AssassinSkillInTraining.SkillType skillType
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="TrainAssassinResponse")]
public class TrainAssassinResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="TwitterFeed")]
public class TwitterFeed : IExtensible
{
  private readonly List<TwitterStatus> _statusMessages;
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
[Serializable, ProtoContract(Name="TwitterHashTagEntity")]
public class TwitterHashTagEntity : IExtensible
{
  private string _text;
  private int _start;
  private int _end;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
  public string text
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="start", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int start
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="end", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int end
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="TwitterStatus")]
public class TwitterStatus : IExtensible
{
  private long _createdAt;
  private string _text;
  private int _favoriteCount;
  private int _retweetCount;
  private readonly List<TwitterUrlEntity> _urlEntity;
  private readonly List<TwitterHashTagEntity> _hashTagEntity;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="createdAt", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
  public long createdAt
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
  public string text
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="favoriteCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int favoriteCount
  {
    set
    {
    }
  }

  [ProtoMember(4, IsRequired=false, Name="retweetCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int retweetCount
  {
    set
    {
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
[Serializable, ProtoContract(Name="TwitterUrlEntity")]
public class TwitterUrlEntity : IExtensible
{
  private string _text;
  private string _expandedUrl;
  private string _displayUrl;
  private int _start;
  private int _end;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
  public string text
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="expandedUrl", DataFormat=DataFormat.Default), DefaultValue("")]
  public string expandedUrl
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="displayUrl", DataFormat=DataFormat.Default), DefaultValue("")]
  public string displayUrl
  {
    set
    {
    }
  }

  [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="start", DataFormat=DataFormat.TwosComplement)]
  public int start
  {
    set
    {
    }
  }

  [ProtoMember(5, IsRequired=false, Name="end", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int end
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="UnequipItemRequest")]
public class UnequipItemRequest : IExtensible
{
  private string _assassinId;
  private string _itemId;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="itemId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string itemId
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="UnequipItemResponse")]
public class UnequipItemResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="UnitData")]
public class UnitData : IExtensible
{
  private string _guid;
  private int _cost;
  private int _unlockLevel;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="guid", DataFormat=DataFormat.Default), DefaultValue("")]
  public string guid
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="cost", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int cost
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="unlockLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int unlockLevel
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="UnlockPassiveSkillRequest")]
public class UnlockPassiveSkillRequest : IExtensible
{
  private string _assassinId;
  private int _tierId;
  private AssassinSkillInTraining.SkillClass _skillClass;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="skillClass", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillClass.None_SkillClass)]
  public AssassinSkillInTraining.SkillClass skillClass
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[ProtoContract(Name="UnlockPassiveSkillResponse"), Serializable]
public class UnlockPassiveSkillResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[ProtoContract(Name="UnlockTierRequest"), Serializable]
public class UnlockTierRequest : IExtensible
{
  private string _assassinId;
  private int _tierId;
  private AssassinSkillInTraining.SkillClass _skillClass;
  private IExtension extensionObject;

  [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default)]
  public string assassinId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="tierId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
  public int tierId
  {
    set
    {
    }
  }

  [ProtoMember(3, IsRequired=false, Name="skillClass", DataFormat=DataFormat.TwosComplement), DefaultValue(AssassinSkillInTraining.SkillClass.None_SkillClass)]
  public AssassinSkillInTraining.SkillClass skillClass
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[Serializable, ProtoContract(Name="UnlockTierResponse")]
public class UnlockTierResponse : IExtensible
{
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
[ProtoContract(Name="UpdateSkillWheelRequest"), Serializable]
public class UpdateSkillWheelRequest : IExtensible
{
  private string _assassinId;
  private SkillWheel _skillWheel;
  private IExtension extensionObject;

  [ProtoMember(1, IsRequired=false, Name="assassinId", DataFormat=DataFormat.Default), DefaultValue("")]
  public string assassinId
  {
    set
    {
    }
  }

  [ProtoMember(2, IsRequired=false, Name="skillWheel", DataFormat=DataFormat.Default), DefaultValue(null)]
  public SkillWheel skillWheel
  {
    set
    {
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
}
