/*
 * Declares the protobuf-net message contracts for mission data: single missions and lists of them,
 * a blacklist of strings, a per-location catalog, mission configuration with its definitions,
 * phases and objectives, the statistics gathered when a mission ends, and the reward. Every class
 * only holds fields, each exposed through a property whose ProtoMember tag number identifies it on
 * the wire, independent of its name or its place in the source. Messages nest by reference:
 * MissionConfigurations holds a MissionDefinitionMap, its definitions hold phases, and the phases
 * hold objectives. Besides plain get and set, the only logic is the lazy ChallengeList getter on
 * MissionReward, whose client-side members are kept off the wire. Each class also keeps fields it
 * does not declare through IExtensible, so a message read and written again does not lose them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace AcierProtocol {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Mission")]
  public partial class Mission : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backs the one member in this file marked IsRequired. With no DefaultValue to compare
    /// against, the serializer treats it as expected in every serialized Mission rather than as an
    /// optional member it may skip.
    /// </summary>
    private string _id;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private ERuntimeMissionType _type;
    
          /// <summary>
          /// Enum members marked TwosComplement are written as their integer value in a plain
          /// varint. When the value equals the DefaultValue named here, protobuf-net leaves it out
          /// of the stream, and a reader that finds no tag 2 keeps whatever the field already held.
          /// </summary>
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(typeof(ERuntimeMissionType), "RandomMission")]
    public ERuntimeMissionType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A nested message. While it is null nothing is written for tag 3, and a reader that finds no
    /// tag 3 leaves it null, so code that walks into locationSet must check for null first.
    /// </summary>
    private LocationSet _locationSet;
    
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"locationSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public LocationSet locationSet
    {
      get { return _locationSet; }
      set { _locationSet = value; }
    }
    private ObjectiveDifficultyPair _objectiveDifficultyPair;
    
          [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"objectiveDifficultyPair", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public ObjectiveDifficultyPair objectiveDifficultyPair
    {
      get { return _objectiveDifficultyPair; }
      set { _objectiveDifficultyPair = value; }
    }
    /// <summary>
    /// A different enum type from the one behind the string objectiveType at tag 11. The two are
    /// separate fields, and nothing in this class keeps them in step.
    /// </summary>
    private EObjectiveType _objectiveBaseType;
    
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"objectiveBaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(typeof(EObjectiveType), "Deliver_EObjectiveType")]
    public EObjectiveType objectiveBaseType
    {
      get { return _objectiveBaseType; }
      set { _objectiveBaseType = value; }
    }
    /// <summary>
    /// The three LangKey members at tags 6, 9 and 10 are independent nested messages. Any of them
    /// may be null after reading, and one may be set without the others.
    /// </summary>
    private LangKey _objectiveLangKey;
    
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"objectiveLangKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public LangKey objectiveLangKey
    {
      get { return _objectiveLangKey; }
      set { _objectiveLangKey = value; }
    }
    private EMissionChallenge _challengeLevel;
    
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"challengeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(typeof(EMissionChallenge), "EasyChallenge")]
    public EMissionChallenge challengeLevel
    {
      get { return _challengeLevel; }
      set { _challengeLevel = value; }
    }
    /// <summary>
    /// The DefaultValue is the empty string, so an empty baseName is not written. A reader that
    /// finds no tag 8 leaves the field at its initial value, which here is null rather than empty,
    /// so callers should treat null and "" alike.
    /// </summary>
    private string _baseName;
    
          [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"baseName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
    public string baseName
    {
      get { return _baseName; }
      set { _baseName = value; }
    }
    private LangKey _missionDescription;
    
          [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"missionDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public LangKey missionDescription
    {
      get { return _missionDescription; }
      set { _missionDescription = value; }
    }
    private LangKey _missionFlavorTextLoca;
    
          [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"missionFlavorTextLoca", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public LangKey missionFlavorTextLoca
    {
      get { return _missionFlavorTextLoca; }
      set { _missionFlavorTextLoca = value; }
    }
    /// <summary>
    /// A free string, separate from the enum objectiveBaseType. Like baseName, it is not written
    /// when empty and reads back as null when absent.
    /// </summary>
    private string _objectiveType;
    
          [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"objectiveType", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
    public string objectiveType
    {
      get { return _objectiveType; }
      set { _objectiveType = value; }
    }
    /// <summary>
    /// Holds fields read from the stream whose tags this class does not declare. GetExtensionObject
    /// lends this slot to protobuf-net, which creates the store only when createIfMissing is true.
    /// Unknown data is therefore written back out instead of being dropped, and a message with no
    /// unknown fields allocates nothing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it can be reached only through an IExtensible reference and does
    /// not show on the class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionBlackList")]
  public partial class MissionBlackList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A readonly list created with the object and exposed without a setter. protobuf-net fills it
    /// by adding entries in stream order, and callers can change only its contents. An empty list
    /// writes nothing and reads back as an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _missions = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> missions
    {
      get { return _missions; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionCatalog")]
  public partial class MissionCatalog : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each MissionsAtLocation pairs one location with the missions listed for it. Nothing here
    /// stops two entries from naming the same location, and the order is simply the order of the
    /// stream.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MissionsAtLocation> _missions = new global::System.Collections.Generic.List<MissionsAtLocation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MissionsAtLocation> missions
    {
      get { return _missions; }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionsAtLocation")]
    public partial class MissionsAtLocation : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Null when the stream has no tag 1, so an entry can carry missions without any location.
      /// </summary>
      private LocationSet _location;
      
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
      public LocationSet location
      {
        get { return _location; }
        set { _location = value; }
      }
      /// <summary>
      /// The missions for this location, appended in stream order. An empty list is valid and
      /// writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<MissionInfo> _missions = new global::System.Collections.Generic.List<MissionInfo>();
      [global::ProtoBuf.ProtoMember(2, Name=@"missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<MissionInfo> missions
      {
        get { return _missions; }
      }
    
      [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionInfo")]
      public partial class MissionInfo : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// MissionInfo is nested only as a C# scope. On the wire it is its own length-delimited
        /// message whose tags start again at 1, independent of the outer classes' tags.
        /// </summary>
        private EObjectiveType _objectiveBaseType;
        
              [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objectiveBaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(typeof(EObjectiveType), "Deliver_EObjectiveType")]
        public EObjectiveType objectiveBaseType
        {
          get { return _objectiveBaseType; }
          set { _objectiveBaseType = value; }
        }
        private string _baseName;
        
              [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
        public string baseName
        {
          get { return _baseName; }
          set { _baseName = value; }
        }
        private string _objective;
        
              /// <summary>
              /// A plain string, distinct from objectiveLangKey at tag 4. When absent it reads back
              /// as null, and when empty it is not written.
              /// </summary>
              [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"objective", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
        public string objective
        {
          get { return _objective; }
          set { _objective = value; }
        }
        private LangKey _objectiveLangKey;
        
              [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"objectiveLangKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue(null)]
        public LangKey objectiveLangKey
        {
          get { return _objectiveLangKey; }
          set { _objectiveLangKey = value; }
        }
        /// <summary>
        /// Unlike Mission, where the same name is a LangKey message, here it is an int written as a
        /// varint with default 0. A value of 0 is therefore not written, and values cannot be
        /// copied between the two classes without conversion.
        /// </summary>
        private int _missionDescription;
        
              [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"missionDescription", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
        public int missionDescription
        {
          get { return _missionDescription; }
          set { _missionDescription = value; }
        }
        /// <summary>
        /// Same encoding as missionDescription: an int varint that is omitted at 0. Negative values
        /// are legal but cost ten bytes each, since TwosComplement does not zigzag-encode.
        /// </summary>
        private int _missionFlavorTextLoca;
        
              [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"missionFlavorTextLoca", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
        public int missionFlavorTextLoca
        {
          get { return _missionFlavorTextLoca; }
          set { _missionFlavorTextLoca = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Each nesting level keeps its own unknown-field store. Data this class does not know stays
      /// with the MissionsAtLocation it arrived in, not with the catalog or a MissionInfo.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionConfigurations")]
  public partial class MissionConfigurations : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The three maps are optional nested messages and stay null when the stream lacks them. A
    /// reader needs a null check before walking, for example, missionDefinitionMap.mapping.
    /// </summary>
    private GlobalsMap _globalsMap;
    
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"globalsMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public GlobalsMap globalsMap
    {
      get { return _globalsMap; }
      set { _globalsMap = value; }
    }
    private LocationMap _locationMap;
    
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"locationMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public LocationMap locationMap
    {
      get { return _locationMap; }
      set { _locationMap = value; }
    }
    private MissionDefinitionMap _missionDefinitionMap;
    
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"missionDefinitionMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public MissionDefinitionMap missionDefinitionMap
    {
      get { return _missionDefinitionMap; }
      set { _missionDefinitionMap = value; }
    }
    /// <summary>
    /// Repeated messages, one per configured object, in stream order. Unlike the three maps, this
    /// list and staticObjects are never null, only possibly empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InteractableObjectConfigurationData> _interactableObjects = new global::System.Collections.Generic.List<InteractableObjectConfigurationData>();
    [global::ProtoBuf.ProtoMember(4, Name=@"interactableObjects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InteractableObjectConfigurationData> interactableObjects
    {
      get { return _interactableObjects; }
    }
  
    private readonly global::System.Collections.Generic.List<StaticObjectConfigurationData> _staticObjects = new global::System.Collections.Generic.List<StaticObjectConfigurationData>();
    [global::ProtoBuf.ProtoMember(5, Name=@"staticObjects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StaticObjectConfigurationData> staticObjects
    {
      get { return _staticObjects; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionDefinition")]
  public partial class MissionDefinition : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Phases in stream order. Each MissionPhase carries its own phase number, and nothing here
    /// ties a phase's position in this list to that number.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MissionPhase> _phases = new global::System.Collections.Generic.List<MissionPhase>();
    [global::ProtoBuf.ProtoMember(1, Name=@"phases", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MissionPhase> phases
    {
      get { return _phases; }
    }
  
    /// <summary>
    /// Declared second but tagged 8. Members are matched by tag, so reordering members in the
    /// source leaves the wire format unchanged, while renumbering a tag would make data written
    /// with the old number land nowhere or in another member.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GlobalMissionParameter> _globalParameters = new global::System.Collections.Generic.List<GlobalMissionParameter>();
    [global::ProtoBuf.ProtoMember(8, Name=@"globalParameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GlobalMissionParameter> globalParameters
    {
      get { return _globalParameters; }
    }
  
    /// <summary>
    /// Initialized to the same value its DefaultValue names. A definition read from a stream
    /// without tag 2 therefore ends up Deliver, matching what a writer skipped because the value
    /// was Deliver.
    /// </summary>
    private EObjective _baseType = EObjective.Deliver;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(EObjective.Deliver)]
    public EObjective baseType
    {
      get { return _baseType; }
      set { _baseType = value; }
    }
    /// <summary>
    /// Uses the EObjectiveType enum, unlike baseType's EObjective. As with baseType, the
    /// initializer and the DefaultValue agree, so an omitted tag 6 reads back as
    /// Deliver_EObjectiveType.
    /// </summary>
    private EObjectiveType _iconType = EObjectiveType.Deliver_EObjectiveType;
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iconType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(EObjectiveType.Deliver_EObjectiveType)]
    public EObjectiveType iconType
    {
      get { return _iconType; }
      set { _iconType = value; }
    }
    /// <summary>
    /// Initialized to "" like its DefaultValue. Unlike Mission.baseName, an absent objectiveKind
    /// therefore reads back as empty rather than null.
    /// </summary>
    private string _objectiveKind = "";
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"objectiveKind", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
    public string objectiveKind
    {
      get { return _objectiveKind; }
      set { _objectiveKind = value; }
    }
    /// <summary>
    /// Repeated ints written as plain varints. A value like 5 takes one byte, while any negative
    /// value takes ten.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _locaGroup = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"locaGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> locaGroup
    {
      get { return _locaGroup; }
    }
  
    /// <summary>
    /// Separate from locaGroup and filled independently; the two lists need not have the same
    /// length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _storyLocaGroup = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"storyLocaGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> storyLocaGroup
    {
      get { return _storyLocaGroup; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionDefinitionMap")]
  public partial class MissionDefinitionMap : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A plain list. MissionDefinition has no key member, so any lookup here depends on a
    /// definition's position or contents, and duplicates are kept exactly as read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MissionDefinition> _mapping = new global::System.Collections.Generic.List<MissionDefinition>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MissionDefinition> mapping
    {
      get { return _mapping; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionLocationToLevelMapping")]
  public partial class MissionLocationToLevelMapping : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One Entry per mission and location pair, in stream order. Nothing here rejects two entries
    /// for the same pair.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Entry> _entries = new global::System.Collections.Generic.List<Entry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Entry> entries
    {
      get { return _entries; }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Entry")]
    public partial class Entry : global::ProtoBuf.IExtensible
    {
      private string _mission;
      
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mission", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
      public string mission
      {
        get { return _mission; }
        set { _mission = value; }
      }
      private LocationSet _location;
      
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
      public LocationSet location
      {
        get { return _location; }
        set { _location = value; }
      }
      /// <summary>
      /// An int varint omitted at 0, so an unlock level of 0 and a missing tag 3 read back the
      /// same.
      /// </summary>
      private int _unlockLevel;
      
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
      public int unlockLevel
      {
        get { return _unlockLevel; }
        set { _unlockLevel = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionObjective")]
  public partial class MissionObjective : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags are not in declaration order here: 13 and 12 come first, and the numbering skips 3.
    /// Bools are written as varint 0 or 1, and false, being the default, is not written at all.
    /// </summary>
    private bool _spawnInPreviousPhase;
    
          [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"spawnInPreviousPhase", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute(false)]
    public bool spawnInPreviousPhase
    {
      get { return _spawnInPreviousPhase; }
      set { _spawnInPreviousPhase = value; }
    }
    private bool _unitSpawnProvider;
    
          [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"unitSpawnProvider", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute(false)]
    public bool unitSpawnProvider
    {
      get { return _unitSpawnProvider; }
      set { _unitSpawnProvider = value; }
    }
    private bool _primaryObjective;
    
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"primaryObjective", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute(false)]
    public bool primaryObjective
    {
      get { return _primaryObjective; }
      set { _primaryObjective = value; }
    }
    /// <summary>
    /// An int with default 0, so a sharedId of 0 cannot be told apart from an objective that never
    /// set it.
    /// </summary>
    private int _sharedId;
    
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sharedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int sharedId
    {
      get { return _sharedId; }
      set { _sharedId = value; }
    }
    /// <summary>
    /// Repeated enum values written as varints, in the order added. placeHolders and
    /// shortPlaceHolders are independent lists, matching the separate description and
    /// shortDescription strings.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EObjectiveTextPlaceHolder> _placeHolders = new global::System.Collections.Generic.List<EObjectiveTextPlaceHolder>();
    [global::ProtoBuf.ProtoMember(4, Name=@"placeHolders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<EObjectiveTextPlaceHolder> placeHolders
    {
      get { return _placeHolders; }
    }
  
    private readonly global::System.Collections.Generic.List<EObjectiveTextPlaceHolder> _shortPlaceHolders = new global::System.Collections.Generic.List<EObjectiveTextPlaceHolder>();
    [global::ProtoBuf.ProtoMember(5, Name=@"shortPlaceHolders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<EObjectiveTextPlaceHolder> shortPlaceHolders
    {
      get { return _shortPlaceHolders; }
    }
  
    /// <summary>
    /// A plain string, not written when empty. It sits beside descriptionLocaGroup at tag 10, which
    /// holds ints; the two are not linked by the serializer.
    /// </summary>
    private string _description;
    
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
    public string description
    {
      get { return _description; }
      set { _description = value; }
    }
    private string _shortDescription;
    
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shortDescription", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
    public string shortDescription
    {
      get { return _shortDescription; }
      set { _shortDescription = value; }
    }
    /// <summary>
    /// Initialized to Deliver to match its DefaultValue, so an objective read without tag 8 has
    /// objectiveType Deliver.
    /// </summary>
    private EObjective _objectiveType = EObjective.Deliver;
          [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"objectiveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(EObjective.Deliver)]
    public EObjective objectiveType
    {
      get { return _objectiveType; }
      set { _objectiveType = value; }
    }
    /// <summary>
    /// Repeated Parameter messages, in the order the writer added them; the list is empty when the
    /// stream has none.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Parameter> _parameters = new global::System.Collections.Generic.List<Parameter>();
    [global::ProtoBuf.ProtoMember(9, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Parameter> parameters
    {
      get { return _parameters; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _descriptionLocaGroup = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(10, Name=@"descriptionLocaGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> descriptionLocaGroup
    {
      get { return _descriptionLocaGroup; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _shortDescriptionLocaGroup = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(11, Name=@"shortDescriptionLocaGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> shortDescriptionLocaGroup
    {
      get { return _shortDescriptionLocaGroup; }
    }
  
    /// <summary>
    /// Starts as Invalid_EMapIconType, which is also its DefaultValue. An objective whose stream
    /// lacks tag 14 reads back with that value, so code using mapIcon must handle it.
    /// </summary>
    private EMapIconType _mapIcon = EMapIconType.Invalid_EMapIconType;
          [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mapIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(EMapIconType.Invalid_EMapIconType)]
    public EMapIconType mapIcon
    {
      get { return _mapIcon; }
      set { _mapIcon = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionPhase")]
  public partial class MissionPhase : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The objectives of this phase in stream order, possibly empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MissionObjective> _missionObjectives = new global::System.Collections.Generic.List<MissionObjective>();
    [global::ProtoBuf.ProtoMember(1, Name=@"missionObjectives", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MissionObjective> missionObjectives
    {
      get { return _missionObjectives; }
    }
  
    /// <summary>
    /// A list of DifficultyConfigurationInteger messages kept apart from modifiers. Nothing here
    /// ties the number of entries to the length of modifiers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DifficultyConfigurationInteger> _modifierCount = new global::System.Collections.Generic.List<DifficultyConfigurationInteger>();
    [global::ProtoBuf.ProtoMember(2, Name=@"modifierCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DifficultyConfigurationInteger> modifierCount
    {
      get { return _modifierCount; }
    }
  
    private readonly global::System.Collections.Generic.List<ModifierObjective> _modifiers = new global::System.Collections.Generic.List<ModifierObjective>();
    [global::ProtoBuf.ProtoMember(3, Name=@"modifiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ModifierObjective> modifiers
    {
      get { return _modifiers; }
    }
  
    /// <summary>
    /// A long varint with default 0L. A phase value of 0 is not written, and an absent tag 4 reads
    /// back as 0.
    /// </summary>
    private long _phase;
    
          [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0L)]
    public long phase
    {
      get { return _phase; }
      set { _phase = value; }
    }
    /// <summary>
    /// Like phase, a long omitted at 0. phaseNextFail and phaseNextSuccess are set independently,
    /// and nothing here checks them against the phases of the owning definition.
    /// </summary>
    private long _phaseNextFail;
    
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"phaseNextFail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0L)]
    public long phaseNextFail
    {
      get { return _phaseNextFail; }
      set { _phaseNextFail = value; }
    }
    private long _phaseNextSuccess;
    
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"phaseNextSuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0L)]
    public long phaseNextSuccess
    {
      get { return _phaseNextSuccess; }
      set { _phaseNextSuccess = value; }
    }
    /// <summary>
    /// A float with FixedSize format, always four bytes on the wire when written. Only 0 equals the
    /// DefaultValue and is skipped; nothing here rejects a negative value or NaN.
    /// </summary>
    private float _budgetWeight;
    
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"budgetWeight", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValueAttribute(0F)]
    public float budgetWeight
    {
      get { return _budgetWeight; }
      set { _budgetWeight = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionResult")]
  public partial class MissionResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The explicit = 0 matches the implicit zero of the other counters and the DefaultValue, so a
    /// zero count is never written and reads back as 0.
    /// </summary>
    private int _assassinationCount = 0;
    
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"assassinationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int assassinationCount
    {
      get { return _assassinationCount; }
      set { _assassinationCount = value; }
    }
    private int _combatCount;
    
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combatCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int combatCount
    {
      get { return _combatCount; }
      set { _combatCount = value; }
    }
    private int _conqueredEnemyCount;
    
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"conqueredEnemyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int conqueredEnemyCount
    {
      get { return _conqueredEnemyCount; }
      set { _conqueredEnemyCount = value; }
    }
    private int _enterGroundCount;
    
          [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"enterGroundCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int enterGroundCount
    {
      get { return _enterGroundCount; }
      set { _enterGroundCount = value; }
    }
    private int _enterRoofCount;
    
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enterRoofCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int enterRoofCount
    {
      get { return _enterRoofCount; }
      set { _enterRoofCount = value; }
    }
    private int _fledCount;
    
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fledCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int fledCount
    {
      get { return _fledCount; }
      set { _fledCount = value; }
    }
    private int _killedEnemyCount;
    
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"killedEnemyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int killedEnemyCount
    {
      get { return _killedEnemyCount; }
      set { _killedEnemyCount = value; }
    }
    /// <summary>
    /// Two independent fixed four-byte floats, each omitted at 0. Nothing here enforces any
    /// relation between lowestBaseHealth and lowestBaseHealthMax.
    /// </summary>
    private float _lowestBaseHealth;
    
          [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lowestBaseHealth", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValueAttribute(0F)]
    public float lowestBaseHealth
    {
      get { return _lowestBaseHealth; }
      set { _lowestBaseHealth = value; }
    }
    private float _lowestBaseHealthMax;
    
          [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lowestBaseHealthMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValueAttribute(0F)]
    public float lowestBaseHealthMax
    {
      get { return _lowestBaseHealthMax; }
      set { _lowestBaseHealthMax = value; }
    }
    private int _usedHidingSpotCount;
    
          [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usedHidingSpotCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int usedHidingSpotCount
    {
      get { return _usedHidingSpotCount; }
      set { _usedHidingSpotCount = value; }
    }
    private int _usedSkillsCount;
    
          [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"usedSkillsCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int usedSkillsCount
    {
      get { return _usedSkillsCount; }
      set { _usedSkillsCount = value; }
    }
    /// <summary>
    /// Repeated NotorietyStats, one per entry as written. Two entries may share the same level; any
    /// merging is left to the reader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NotorietyStats> _notorietyStats = new global::System.Collections.Generic.List<NotorietyStats>();
    [global::ProtoBuf.ProtoMember(12, Name=@"notorietyStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NotorietyStats> notorietyStats
    {
      get { return _notorietyStats; }
    }
  
    private readonly global::System.Collections.Generic.List<SkillStats> _skillStats = new global::System.Collections.Generic.List<SkillStats>();
    [global::ProtoBuf.ProtoMember(13, Name=@"skillStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillStats> skillStats
    {
      get { return _skillStats; }
    }
  
    private readonly global::System.Collections.Generic.List<HotspotStats> _hotspotStats = new global::System.Collections.Generic.List<HotspotStats>();
    [global::ProtoBuf.ProtoMember(14, Name=@"hotspotStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HotspotStats> hotspotStats
    {
      get { return _hotspotStats; }
    }
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"HotspotStats")]
    public partial class HotspotStats : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Paired with num in the same message, so each HotspotStats entry is a name with a count. An
      /// empty name is not written and reads back as null.
      /// </summary>
      private string _hotspotName;
      
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hotspotName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
      public string hotspotName
      {
        get { return _hotspotName; }
        set { _hotspotName = value; }
      }
      private int _num;
      
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
      public int num
      {
        get { return _num; }
        set { _num = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"NotorietyStats")]
    public partial class NotorietyStats : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The DefaultValue uses the Type-and-string form. The string is converted to an EAlertLevel
      /// through the enum's type converter when the attribute is read, so it must match a member
      /// name exactly.
      /// </summary>
      private EAlertLevel _level;
      
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(typeof(EAlertLevel), "Anonymous")]
      public EAlertLevel level
      {
        get { return _level; }
        set { _level = value; }
      }
      private int _num;
      
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
      public int num
      {
        get { return _num; }
        set { _num = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"SkillStats")]
    public partial class SkillStats : global::ProtoBuf.IExtensible
    {
      private string _skillName;
      
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValueAttribute("")]
      public string skillName
      {
        get { return _skillName; }
        set { _skillName = value; }
      }
      private int _num;
      
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
      public int num
      {
        get { return _num; }
        set { _num = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MissionReward")]
  public partial class MissionReward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An int varint omitted at 0; negative values are accepted and cost ten bytes each.
    /// </summary>
    private int _skillPoints;
    
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0)]
    public int skillPoints
    {
      get { return _skillPoints; }
      set { _skillPoints = value; }
    }
    /// <summary>
    /// A long, so amounts past the int range, such as 3,000,000,000, still fit; 0 is not written.
    /// </summary>
    private long _xp;
    
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValueAttribute(0L)]
    public long xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    private readonly global::System.Collections.Generic.List<Item> _items = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> items
    {
      get { return _items; }
    }
  
    /// <summary>
    /// Optional nested message: null when absent, and null is written as nothing.
    /// </summary>
    private Resources _resources;
    
          [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public Resources resources
    {
      get { return _resources; }
      set { _resources = value; }
    }

    /// <summary>
    /// Client side, not sent: the result the mission was ended with, for the debriefing.
    /// </summary>
    [global::ProtoBuf.ProtoIgnore]
    public MissionResult MissionResult { get; set; }

    /// <summary>
    /// Client side, not sent: the user profile as it was before the mission's rewards, for the debriefing.
    /// </summary>
    [global::ProtoBuf.ProtoIgnore]
    public UserProfile OldUserProfile { get; set; }

    /// <summary>
    /// Stays null until ChallengeList is first read. Neither this field nor its property carries a
    /// ProtoMember, so like MissionResult and OldUserProfile it never goes on the wire, and after
    /// deserialization those two are null.
    /// </summary>
    private MissionChallenges _challengeList;

    /// <summary>
    /// Client side, not sent: the mission's challenges the player completed or progressed in, for the debriefing.
    /// </summary>
    [global::ProtoBuf.ProtoIgnore]
    public MissionChallenges ChallengeList
    {
      // Creates the MissionChallenges on first read and stores it, so every later read returns the
      // same instance and the property never yields null. With no setter, callers can change its
      // contents but cannot replace or clear it.
      get { return _challengeList ?? (_challengeList = new MissionChallenges()); }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Missions")]
  public partial class Missions : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a list of Mission so it can travel as one message. An empty list writes an empty
    /// message and reads back as an empty list rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Mission> _missions = new global::System.Collections.Generic.List<Mission>();
    [global::ProtoBuf.ProtoMember(1, Name=@"missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Mission> missions
    {
      get { return _missions; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


}
