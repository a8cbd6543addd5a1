/*
 * Describes the avatar classes as a tree of protobuf-net messages. The root holds a repeated
 * AvatarClass list, a version and a skill-tree reset cost. Each AvatarClass holds GUID strings,
 * stat values, head and name settings, and a repeated list of AvatarTier. Each tier holds one
 * active and two passive AvatarSkill records plus unlock costs, and each skill lists TrainingData
 * records with a level, a duration and costs. Every type in the tree keeps fields with undeclared
 * tags in its own extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace AcierProtocol
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AvatarClassDefinitions")]
  public partial class AvatarClassDefinitions : global::ProtoBuf.IExtensible
  {
    public AvatarClassDefinitions() {}
    
    /// <summary>
    /// The list is read-only and never null. Decoding appends each AvatarClass in wire order.
    /// Nothing here removes two records that share a classTypeId, so both stay in the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AcierProtocol.AvatarClassDefinitions.AvatarClass> _classes = new global::System.Collections.Generic.List<AcierProtocol.AvatarClassDefinitions.AvatarClass>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"classes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AcierProtocol.AvatarClassDefinitions.AvatarClass> classes
    {
      get { return _classes; }
    }
  
    /// <summary>
    /// A version of 0 is the default and is omitted. Because of TwosComplement, a negative version
    /// would take the full ten varint bytes.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Stays null unless set. A null value is skipped on write, and the receiver then holds null
    /// rather than an empty Resources.
    /// </summary>
    private AcierProtocol.Resources _skilltreeResetCosts = default(AcierProtocol.Resources);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"skilltreeResetCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.Resources skilltreeResetCosts
    {
      get { return _skilltreeResetCosts; }
      set { _skilltreeResetCosts = value; }
    }

    // note: not part of the message: the definitions of one class as the naming screen gets them from the humanoid database
    /// <summary>The class these definitions are of.</summary>
    public Assassin.EClassTypeId typeId;
    /// <summary>What the screen shows of the class.</summary>
    public global::Assets.Scripts.UI.Screens.AssassinNamingScreen.ClassDefinition classDefinition;
    /// <summary>The class's avatar model once it is loaded, else null.</summary>
    public global::UnityEngine.GameObject avatarGameObject;
    /// <summary>Where the avatar's head goes.</summary>
    public global::UnityEngine.Transform PlaceholderTransform;
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AvatarClass")]
  public partial class AvatarClass : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each AvatarClass spreads one class's data over tags 1 to 18. These cover the class id, model
    /// and weapon GUIDs, the nested head and name settings, the tiers, the hireling ability GUIDs,
    /// the colour settings and the combat numbers.
    /// </summary>
    public AvatarClass() {}
    
    /// <summary>
    /// None is both the initializer and the declared default. A class whose id is None therefore
    /// writes no field 1, and a reader that gets no field 1 ends up with None. The enum is encoded
    /// as its numeric value in a varint.
    /// </summary>
    private Assassin.EClassTypeId _classTypeId = Assassin.EClassTypeId.None;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"classTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Assassin.EClassTypeId.None)]
    public Assassin.EClassTypeId classTypeId
    {
      get { return _classTypeId; }
      set { _classTypeId = value; }
    }
    /// <summary>
    /// An empty GUID string counts as absent and is not written. A reader gets "" back for it,
    /// never null.
    /// </summary>
    private string _humanoidGuid = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"humanoidGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string humanoidGuid
    {
      get { return _humanoidGuid; }
      set { _humanoidGuid = value; }
    }
    /// <summary>
    /// Uses the same string rule as humanoidGuid, under tag 3.
    /// </summary>
    private string _weaponGuid = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string weaponGuid
    {
      get { return _weaponGuid; }
      set { _weaponGuid = value; }
    }
    /// <summary>
    /// Stays null until set or decoded. A class sent without head settings has no tag 4, so both
    /// heads and names can be null on the receiving side.
    /// </summary>
    private AvatarClassDefinitions.AvatarClass.AvatarHeadSettings _heads = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"heads", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions.AvatarClass.AvatarHeadSettings heads
    {
      get { return _heads; }
      set { _heads = value; }
    }
    private AvatarClassDefinitions.AvatarClass.AvatarNameSettings _names = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"names", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions.AvatarClass.AvatarNameSettings names
    {
      get { return _names; }
      set { _names = value; }
    }
    /// <summary>
    /// Tiers keep wire order because decoding appends them. A tier's position in this list follows
    /// the order the sender wrote them, not the id stored inside each AvatarTier.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AvatarClassDefinitions.AvatarClass.AvatarTier> _tiers = new global::System.Collections.Generic.List<AvatarClassDefinitions.AvatarClass.AvatarTier>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"tiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarClassDefinitions.AvatarClass.AvatarTier> tiers
    {
      get { return _tiers; }
    }
  
    /// <summary>
    /// Each GUID is its own tag-7 string record, since strings cannot be packed. An empty list
    /// sends nothing and reads back as an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _hirelingAbilityGuids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"hirelingAbilityGuids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> hirelingAbilityGuids
    {
      get { return _hirelingAbilityGuids; }
    }
  
    /// <summary>
    /// An empty colour setting is not written and reads back as "".
    /// </summary>
    private string _colorSetting = "";
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"colorSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string colorSetting
    {
      get { return _colorSetting; }
      set { _colorSetting = value; }
    }
    /// <summary>
    /// The six stat fields under tags 9 to 14 share one rule: a 0 is omitted on write and restored
    /// from the initializer on read. Under TwosComplement, a stat of 150 takes two bytes after the
    /// key (0x96 0x01), while -1 takes ten.
    /// </summary>
    private long _hitPoints = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"hitPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long hitPoints
    {
      get { return _hitPoints; }
      set { _hitPoints = value; }
    }
    private long _strength = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long strength
    {
      get { return _strength; }
      set { _strength = value; }
    }
    private long _precision = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"precision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long precision
    {
      get { return _precision; }
      set { _precision = value; }
    }
    /// <summary>
    /// Uses the stat rule above, under tag 12.
    /// </summary>
    private long _armoreRating = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"armoreRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long armoreRating
    {
      get { return _armoreRating; }
      set { _armoreRating = value; }
    }
    private long _incognito = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"incognito", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long incognito
    {
      get { return _incognito; }
      set { _incognito = value; }
    }
    private long _evasion = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"evasion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long evasion
    {
      get { return _evasion; }
      set { _evasion = value; }
    }
    /// <summary>
    /// Tags 15 and 16 hold values separate from humanoidGuid and colorSetting, so both pairs travel
    /// in the same record. Empty strings are omitted here too.
    /// </summary>
    private string _noviceHumanoidGuid = "";
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"noviceHumanoidGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string noviceHumanoidGuid
    {
      get { return _noviceHumanoidGuid; }
      set { _noviceHumanoidGuid = value; }
    }
    private string _noviceColorSetting = "";
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"noviceColorSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string noviceColorSetting
    {
      get { return _noviceColorSetting; }
      set { _noviceColorSetting = value; }
    }
    /// <summary>
    /// Sent as an int varint. A 0 is the default and is left off the wire, so a reader cannot tell
    /// 0 from a missing value.
    /// </summary>
    private int _killTokensRequiredForKill = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"killTokensRequiredForKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killTokensRequiredForKill
    {
      get { return _killTokensRequiredForKill; }
      set { _killTokensRequiredForKill = value; }
    }
    /// <summary>
    /// FixedSize sends the float as 4 raw bytes instead of a varint. Tag 18 with wire type 5 gives
    /// the key (18&lt;&lt;3)|5 = 149, which needs two key bytes, 0x95 0x01. So 1.5f takes six bytes
    /// in all, and 0.0f equals the default and is not written.
    /// </summary>
    private float _criticalMultiplier = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"criticalMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float criticalMultiplier
    {
      get { return _criticalMultiplier; }
      set { _criticalMultiplier = value; }
    }
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AvatarHeadSettings")]
  public partial class AvatarHeadSettings : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a chosen headGuid under tag 1 and a repeated headOptions list under tag 2. Nothing
    /// here checks that headGuid appears among the options.
    /// </summary>
    public AvatarHeadSettings() {}
    
    private string _headGuid = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"headGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string headGuid
    {
      get { return _headGuid; }
      set { _headGuid = value; }
    }
    
    /// <summary>
    /// The list is read-only and decoding appends to it. An empty list sends nothing and reads back
    /// empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _headOptions = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"headOptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> headOptions
    {
      get { return _headOptions; }
    }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AvatarNameSettings")]
  public partial class AvatarNameSettings : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same shape as the head settings, once for each name part. A chosen first and last
    /// name sit under tags 1 and 2, and the option list for each sits under tags 3 and 4.
    /// </summary>
    public AvatarNameSettings() {}
    
    private string _firstName = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string firstName
    {
      get { return _firstName; }
      set { _firstName = value; }
    }
    private string _lastName = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastName
    {
      get { return _lastName; }
      set { _lastName = value; }
    }
    /// <summary>
    /// Decoding appends to this list, with one tag-3 string per option, in the order sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _firstNameOptions = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"firstNameOptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> firstNameOptions
    {
      get { return _firstNameOptions; }
    }
  
    private readonly global::System.Collections.Generic.List<string> _lastNameOptions = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"lastNameOptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> lastNameOptions
    {
      get { return _lastNameOptions; }
    }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AvatarTier")]
  public partial class AvatarTier : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A tier bundles an int id, three AvatarSkill slots, a flag, and two nullable unlock costs.
    /// </summary>
    public AvatarTier() {}
    
    /// <summary>
    /// An id of 0 is the default and is not written, so a tier with id 0 and a tier with no id read
    /// the same.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Each of the three skill slots is an independent nested message that stays null if it was not
    /// sent. One AvatarSkill type serves the active slot and both passive slots.
    /// </summary>
    private AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill _activeSkill = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"activeSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill activeSkill
    {
      get { return _activeSkill; }
      set { _activeSkill = value; }
    }
    /// <summary>
    /// The first passive slot, under tag 3. It may be null after decoding.
    /// </summary>
    private AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill _passiveSkillOne = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"passiveSkillOne", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill passiveSkillOne
    {
      get { return _passiveSkillOne; }
      set { _passiveSkillOne = value; }
    }
    /// <summary>
    /// The second passive slot, under tag 4. It may be null after decoding.
    /// </summary>
    private AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill _passiveSkillTwo = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"passiveSkillTwo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill passiveSkillTwo
    {
      get { return _passiveSkillTwo; }
      set { _passiveSkillTwo = value; }
    }
    /// <summary>
    /// false is the default and is left off the wire. Only true puts tag 5 on the wire, as varint
    /// 1.
    /// </summary>
    private bool _passiveOneConnected = false;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"passiveOneConnected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool passiveOneConnected
    {
      get { return _passiveOneConnected; }
      set { _passiveOneConnected = value; }
    }
    /// <summary>
    /// Both unlock costs, under tags 6 and 7, are nullable Resources messages. A null value means
    /// the tag is absent.
    /// </summary>
    private AcierProtocol.Resources _tierPayUnlockCosts = default(AcierProtocol.Resources);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"tierPayUnlockCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.Resources tierPayUnlockCosts
    {
      get { return _tierPayUnlockCosts; }
      set { _tierPayUnlockCosts = value; }
    }
    private AcierProtocol.Resources _secondPassivePayUnlockCosts = default(AcierProtocol.Resources);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"secondPassivePayUnlockCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.Resources secondPassivePayUnlockCosts
    {
      get { return _secondPassivePayUnlockCosts; }
      set { _secondPassivePayUnlockCosts = value; }
    }
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AvatarSkill")]
  public partial class AvatarSkill : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A skill pairs a name and guid with its training data. Tags 3 and 4 are not declared on this
    /// type, so any field a sender writes under them lands in the extension store rather than in a
    /// property.
    /// </summary>
    public AvatarSkill() {}
    
    private string _name = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// An empty guid is omitted and reads back as "".
    /// </summary>
    private string _guid = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guid
    {
      get { return _guid; }
      set { _guid = value; }
    }
    
    /// <summary>
    /// Declared under tag 5 and appended on decode in wire order. Nothing here sorts the records by
    /// level or rejects two records with the same level.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData> _trainingData = new global::System.Collections.Generic.List<AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"trainingData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData> trainingData
    {
      get { return _trainingData; }
    }
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TrainingData")]
  public partial class TrainingData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One TrainingData record holds a level, a duration in seconds, the cost to start, and the
    /// cost to finish early.
    /// </summary>
    public TrainingData() {}
    
    /// <summary>
    /// A level of 0 is the default and is not written.
    /// </summary>
    private int _level = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Seconds are sent as a long varint. One hour, 3600, takes two bytes after the key: 0x90 0x1C.
    /// </summary>
    private long _trainingTimeInSeconds = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"trainingTimeInSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long trainingTimeInSeconds
    {
      get { return _trainingTimeInSeconds; }
      set { _trainingTimeInSeconds = value; }
    }
    /// <summary>
    /// A null value leaves tag 3 out entirely.
    /// </summary>
    private AcierProtocol.Resources _costs = default(AcierProtocol.Resources);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"costs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.Resources costs
    {
      get { return _costs; }
      set { _costs = value; }
    }
    /// <summary>
    /// A null value leaves tag 4 out. A reader then has a null quickFinishCosts, not an empty
    /// Resources.
    /// </summary>
    private AcierProtocol.Resources _quickFinishCosts = default(AcierProtocol.Resources);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"quickFinishCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcierProtocol.Resources quickFinishCosts
    {
      get { return _quickFinishCosts; }
      set { _quickFinishCosts = value; }
    }

    /// <summary>
    /// protobuf-net creates this store only when it asks with createIfMissing set. On read it
    /// stores fields with undeclared tags, and on write it emits them again.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// The skill's own store for unknown fields, kept separate from each TrainingData's store.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// The tier's store for unknown fields.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// The class's store for unknown fields. Its tags 19 and above would land here.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// The root's store for unknown fields, kept separate from the store of each nested class.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
