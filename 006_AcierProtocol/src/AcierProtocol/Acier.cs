#pragma warning disable 1591

#region generated
namespace AcierProtocol
{

  /// <summary>
  /// The Name in ProtoContract and ProtoEnum is the schema name, and the Value is the number
  /// written on the wire. Renaming a C# member therefore leaves encoded data readable, but changing
  /// a Value breaks every message already encoded with it. This enum has one member, 36, so
  /// default(AcierProtocolVersion) is 0 and matches no named member.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AcierProtocolVersion")]
  public enum AcierProtocolVersion
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ACIER_PROTOCOL_VERSION_CURRENT", Value=36)]
    ACIER_PROTOCOL_VERSION_CURRENT = 36
  }

  /// <summary>
  /// The values run from 0 to 6 with no gaps. Common is 0, so it is what default(EEra) and an unset
  /// C# field of this type hold. CLASSIC keeps its own casing because the wire name in ProtoEnum
  /// must match it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EEra")]
  public enum EEra
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Common", Value=0)]
    Common = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Italy", Value=1)]
    Italy = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Abstergo", Value=2)]
    Abstergo = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"America", Value=3)]
    America = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Modern", Value=4)]
    Modern = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"CLASSIC", Value=5)]
    CLASSIC = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Medieval", Value=6)]
    Medieval = 6
  }

  /// <summary>
  /// Small is 0, so a field of this type that was never assigned reads as Small, not as an error.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EAreaSize")]
  public enum EAreaSize
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Small", Value=0)]
    Small = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Medium", Value=1)]
    Medium = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Large", Value=2)]
    Large = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Full", Value=3)]
    Full = 3
  }

  /// <summary>
  /// The values run from 0 to 11. On members 3 through 11 the suffix is part of the schema name
  /// passed to ProtoEnum, so the C# names and the wire names stay identical.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EChooseCondition")]
  public enum EChooseCondition
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Population", Value=0)]
    Population = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"KillType", Value=1)]
    KillType = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"DeliverType", Value=2)]
    DeliverType = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"KillEnemyType_EChooseCondition", Value=3)]
    KillEnemyType_EChooseCondition = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"CivilianType_EChooseCondition", Value=4)]
    CivilianType_EChooseCondition = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"CourtesanType_EChooseCondition", Value=5)]
    CourtesanType_EChooseCondition = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"DoctorType_EChooseCondition", Value=6)]
    DoctorType_EChooseCondition = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"CaptivesType_EChooseCondition", Value=7)]
    CaptivesType_EChooseCondition = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"ThievesType_EChooseCondition", Value=8)]
    ThievesType_EChooseCondition = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"EscortType_EChooseCondition", Value=9)]
    EscortType_EChooseCondition = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"TailType_EChooseCondition", Value=10)]
    TailType_EChooseCondition = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"Parkour_EChooseCondition", Value=11)]
    Parkour_EChooseCondition = 11
  }

  /// <summary>
  /// The counters start at 1, not 0. As a result, default(ECounterType) is the unnamed value 0, and
  /// a switch over these members never matches it unless it handles 0 itself.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ECounterType")]
  public enum ECounterType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MissionsFinished", Value=1)]
    MissionsFinished = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"TutorialFirstContactStep", Value=2)]
    TutorialFirstContactStep = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"StoryMissionsFinished", Value=3)]
    StoryMissionsFinished = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"RandomMissionsFinished", Value=4)]
    RandomMissionsFinished = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"BoughtAssassinSlots", Value=5)]
    BoughtAssassinSlots = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"BoughtInventorySlots", Value=6)]
    BoughtInventorySlots = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"AirAssassinationKills", Value=7)]
    AirAssassinationKills = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"FleesFromCombat", Value=8)]
    FleesFromCombat = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"ModulesUsed", Value=9)]
    ModulesUsed = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"DiesInMissions", Value=10)]
    DiesInMissions = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"CollectedClassOutfits", Value=11)]
    CollectedClassOutfits = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"KillsFromRooftops", Value=12)]
    KillsFromRooftops = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"UsedSmokeBombs", Value=13)]
    UsedSmokeBombs = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"KillsBySkills", Value=14)]
    KillsBySkills = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"CreatedAssassins", Value=15)]
    CreatedAssassins = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"PlayerPaymentValue", Value=16)]
    PlayerPaymentValue = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"LendAssassinAsHireling", Value=17)]
    LendAssassinAsHireling = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"NumSkillTreeResets", Value=18)]
    NumSkillTreeResets = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"AchievementsUnlocked", Value=19)]
    AchievementsUnlocked = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"EarnedSoftCurrency", Value=20)]
    EarnedSoftCurrency = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"NumDecryptdeItems", Value=21)]
    NumDecryptdeItems = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"NumHirelingsUsed", Value=22)]
    NumHirelingsUsed = 22,
    [global::ProtoBuf.ProtoEnum(Name=@"NumFriendsInList", Value=23)]
    NumFriendsInList = 23,
    [global::ProtoBuf.ProtoEnum(Name=@"NumConnectsToFacebook", Value=24)]
    NumConnectsToFacebook = 24,
    [global::ProtoBuf.ProtoEnum(Name=@"LevelUpsWithBerserker", Value=25)]
    LevelUpsWithBerserker = 25,
    [global::ProtoBuf.ProtoEnum(Name=@"LevelUpsWithShadowBlade", Value=26)]
    LevelUpsWithShadowBlade = 26,
    [global::ProtoBuf.ProtoEnum(Name=@"LevelUpsWithTrickster", Value=27)]
    LevelUpsWithTrickster = 27,
    [global::ProtoBuf.ProtoEnum(Name=@"LevelUpsWithThief", Value=28)]
    LevelUpsWithThief = 28
  }

  /// <summary>
  /// The numbers form a bit pattern: Less 1, Equal 2 and Greater 4 are single bits, and each other
  /// member is the OR of two of them. LessEqual is 3 = 1|2, Unequal is 5 = 1|4 and GreaterEqual is
  /// 6 = 2|4. So a test such as (value &amp; Equal) != 0 is true for Equal, LessEqual and
  /// GreaterEqual and false for the rest. There is no member 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ECompare")]
  public enum ECompare
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Less", Value=1)]
    Less = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Equal", Value=2)]
    Equal = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"LessEqual", Value=3)]
    LessEqual = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Greater", Value=4)]
    Greater = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"Unequal", Value=5)]
    Unequal = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"GreaterEqual", Value=6)]
    GreaterEqual = 6
  }

  /// <summary>
  /// Registered is 0, so it is the default value of this type in C#.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFBStatus")]
  public enum EFBStatus
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Registered", Value=0)]
    Registered = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"NotRegistered", Value=1)]
    NotRegistered = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EAlreadyHasAccount", Value=2)]
    EAlreadyHasAccount = 2
  }

  /// <summary>
  /// The only member, DoctorLimit, is 0 and is also the default of the type.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EGlobalMissionParameter")]
  public enum EGlobalMissionParameter
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DoctorLimit", Value=0)]
    DoctorLimit = 0
  }

  /// <summary>
  /// The values run from 0 to 2, and BackAndForth is 0, the default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFormationIterationType")]
  public enum EFormationIterationType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"BackAndForth", Value=0)]
    BackAndForth = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Circeling", Value=1)]
    Circeling = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"RouteIteration", Value=2)]
    RouteIteration = 2
  }

  /// <summary>
  /// Down is 0 and Up is 1, so an unassigned direction reads as Down.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFormationIterationDirection")]
  public enum EFormationIterationDirection
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Down", Value=0)]
    Down = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Up", Value=1)]
    Up = 1
  }

  /// <summary>
  /// The values run from 0 to 3, and Anonymous is 0, the default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EAlertLevel")]
  public enum EAlertLevel
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Anonymous", Value=0)]
    Anonymous = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Alerted", Value=1)]
    Alerted = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Exposed", Value=2)]
    Exposed = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"HotZone", Value=3)]
    HotZone = 3
  }

  /// <summary>
  /// 1 and 2 occupy separate bits. OR-ing them gives 3, which carries both, and either one can be
  /// tested with a mask such as (flags &amp; 2) != 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EDirtyFlag")]
  public enum EDirtyFlag
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DirtyMails", Value=1)]
    DirtyMails = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"DirtyFriends", Value=2)]
    DirtyFriends = 2
  }
  
  /// <summary>
  /// FriendTypeBidirectional is 0 and therefore the default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EFriendType")]
  public enum EFriendType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"FriendTypeBidirectional", Value=0)]
    FriendTypeBidirectional = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"FriendTypeUnidirectional", Value=1)]
    FriendTypeUnidirectional = 1
  }

  /// <summary>
  /// CombinationTypeAll is 0 and therefore the default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EAchievementConditionCombinationType")]
  public enum EAchievementConditionCombinationType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CombinationTypeAll", Value=0)]
    CombinationTypeAll = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"CombinationTypeOne", Value=1)]
    CombinationTypeOne = 1
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyReceiptResponse")]
  public partial class VerifyReceiptResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The class carries only a transaction id. Empty string is both the initial value and the
    /// DefaultValue, so protobuf-net does not write field 1 while it is empty. A reader that finds
    /// no field 1 keeps "" rather than null.
    /// </summary>
    private string _transactionId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"transactionId", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionId
    {
      get { return _transactionId; }
      set { _transactionId = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this class does not declare, so they are written back
    /// out when the message is serialised again. It starts null, and Extensible.GetExtensionObject
    /// creates it only when createIfMissing is true. The same pattern repeats in every class below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference, which is how protobuf-net calls it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserProfile")]
  public partial class UserProfile : global::ProtoBuf.IExtensible
  {
    /// <summary>The background of the player's portraits seen from the front, in the screen's size (not serialised).</summary>
    public ProfileBackground BackgroundForward
    {
      // Builds a new ProfileBackground on every read from the current Screen width and height in
      // pixels, so the value follows changes to the screen size. It has no ProtoMember, so it is
      // neither stored nor sent.
      get { return new ProfileBackground(new global::UnityEngine.Vector2(global::UnityEngine.Screen.width, global::UnityEngine.Screen.height)); }
    }

    /// <summary>The player's user id hash, by which the server knows them.</summary>
    public string ID
    {
      // Returns userIdHash (field 20), not id (field 2). These are two separate serialised
      // strings, and ID can be "" even when id is set.
      get { return userIdHash; }
    }

    /// <summary>The player's assassins by their id.</summary>
    public System.Collections.Generic.Dictionary<string, Assassin> Assassins
    {
      get
      {
        // A new dictionary is built on each read. Keys added to it or removed from it leave the
        // profile's own list unchanged, and every read costs one pass over all the assassins.
        System.Collections.Generic.Dictionary<string, Assassin> byId = new System.Collections.Generic.Dictionary<string, Assassin>();
        // Without an assassins message the result is empty. Indexer assignment, unlike Add, never
        // throws on a repeated id; the later list entry wins. For example, ids a, b, a give two
        // keys, with a mapped to the third entry.
        if (assassins != null)
          assassins.assassins.ForEach(_a => byId[_a.id] = _a);
        return byId;
      }
    }

    /// <summary>The items of the player's inventory.</summary>
    public System.Collections.Generic.IEnumerable<Item> ItemList
    {
      // Without an Inventory, a new empty list is returned, so callers can enumerate without a
      // null check. Otherwise the inventory's own items list is returned, not a copy, so changes
      // to it reach the profile.
      get { return Inventory == null ? new System.Collections.Generic.List<Item>() : Inventory.items; }
    }

    /// <summary>Whether the item is new to the player: made within the last day.</summary>
    public bool IsNotification(Item _item)
    {
      // Compares createdAt as Unix milliseconds against now minus 86,400,000 ms. An item made 2
      // hours ago is newer than that cutoff and counts. One made 25 hours ago does not, and
      // neither does one made exactly 24 hours ago, because the test is strict. A null item gives
      // false.
      return _item != null && _item.createdAt > global::System.DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// version (field 1) and id (field 2) are IsRequired, so protobuf-net writes them without the
    /// DefaultValue check that lets the optional members below be skipped. id has no initial value
    /// and stays null until something assigns it.
    /// </summary>
    private double _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"version", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public double version
    {
      get { return _version; }
      set { _version = value; }
    }
    private string _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"id", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// For each optional member from here on, the initial value equals its DefaultValue. A member
    /// still at that value is therefore not written, and a missing field leaves it at that value on
    /// read. Changing one of these initial values without changing its DefaultValue makes the two
    /// disagree.
    /// </summary>
    private string _userName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"userName", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName
    {
      get { return _userName; }
      set { _userName = value; }
    }
    private int _level = default(int);
    /// <summary>
    /// TwosComplement is the plain varint encoding. Small non-negative numbers take one or two
    /// bytes, while any negative value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private long _xp = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"xp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    /// <summary>
    /// The field numbers jump from 5 to 7. No member here uses 6, so a field 6 read from the wire
    /// goes to the extension object. The nested messages below default to null and are left out
    /// entirely while unset.
    /// </summary>
    private Inventory _Inventory = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"Inventory", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Inventory Inventory
    {
      get { return _Inventory; }
      set { _Inventory = value; }
    }
    /// <summary>
    /// Read by the Assassins property, which returns an empty dictionary while this is null.
    /// </summary>
    private Assassins _assassins = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"assassins", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Assassins assassins
    {
      get { return _assassins; }
      set { _assassins = value; }
    }
    private HirelingAssassins _hirelingAssassins = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"hirelingAssassins", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HirelingAssassins hirelingAssassins
    {
      get { return _hirelingAssassins; }
      set { _hirelingAssassins = value; }
    }
    private string _lastUserAssassionId = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name=@"lastUserAssassionId", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastUserAssassionId
    {
      get { return _lastUserAssassionId; }
      set { _lastUserAssassionId = value; }
    }
    /// <summary>
    /// The three wallet amounts, hard, soft and social, are the fields GetCurrency chooses between.
    /// </summary>
    private int _hardCurrency = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name=@"hardCurrency", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hardCurrency
    {
      get { return _hardCurrency; }
      set { _hardCurrency = value; }
    }
    private int _softCurrency = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name=@"softCurrency", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int softCurrency
    {
      get { return _softCurrency; }
      set { _softCurrency = value; }
    }
    private int _socialCurrency = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name=@"socialCurrency", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int socialCurrency
    {
      get { return _socialCurrency; }
      set { _socialCurrency = value; }
    }
    private Resources _resources = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name=@"resources", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Resources resources
    {
      get { return _resources; }
      set { _resources = value; }
    }
    private Missions _missions = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name=@"missions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Missions missions
    {
      get { return _missions; }
      set { _missions = value; }
    }
    private Counters _counters = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name=@"counters", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Counters counters
    {
      get { return _counters; }
      set { _counters = value; }
    }
    private long _lastActivity = default(long);
    [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name=@"lastActivity", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastActivity
    {
      get { return _lastActivity; }
      set { _lastActivity = value; }
    }
    private int _dirtyFlags = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired=false, Name=@"dirtyFlags", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dirtyFlags
    {
      get { return _dirtyFlags; }
      set { _dirtyFlags = value; }
    }
    private FriendProfiles _friends = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired=false, Name=@"friends", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendProfiles friends
    {
      get { return _friends; }
      set { _friends = value; }
    }
    /// <summary>
    /// Read back through the ID property. An empty value is not written.
    /// </summary>
    private string _userIdHash = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired=false, Name=@"userIdHash", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userIdHash
    {
      get { return _userIdHash; }
      set { _userIdHash = value; }
    }
    private int _maxFriends = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired=false, Name=@"maxFriends", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxFriends
    {
      get { return _maxFriends; }
      set { _maxFriends = value; }
    }
    /// <summary>
    /// The data UnclaimedAchievementCount counts over. With it null, that count is 0.
    /// </summary>
    private Achievements _achievements = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired=false, Name=@"achievements", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Achievements achievements
    {
      get { return _achievements; }
      set { _achievements = value; }
    }
    /// <summary>Achievement ranks that are unlocked but whose reward is not claimed yet.</summary>
    public int UnclaimedAchievementCount
    {
      get
      {
        // Counts ranks, not achievements. A rank counts when unlockDate is above 0 and claimed is
        // false. For example, one achievement with ranks (unlocked, claimed), (unlocked,
        // unclaimed) and (unlockDate 0) adds 1, and a second with two unlocked unclaimed ranks
        // adds 2, giving 3.
        int count = 0;
        // With no achievements message the loop is skipped and the count stays 0.
        if (_achievements != null)
          foreach (Achievement achievement in _achievements.entries)
            count += achievement.ranks.FindAll(_r => _r.unlockDate > 0 && !_r.claimed).Count;
        return count;
      }
    }
    /// <summary>The currencies of the profile's wallet.</summary>
    public enum ECurrencyType
    {
      /// <summary>
      /// This enum has no ProtoContract or ProtoEnum, so it is not part of the schema and never
      /// goes on the wire. It only lets GetCurrency pick one of the three wallet fields.
      /// </summary>
      HardCurrency,
      SoftCurrency,
      SocialCurrency
    }
    /// <summary>The amount of the currency in the profile's wallet.</summary>
    public int GetCurrency(ECurrencyType _type)
    {
      // Any value other than HardCurrency and SoftCurrency falls to default. So SocialCurrency and
      // a cast out-of-range value such as (ECurrencyType)9 both return socialCurrency.
      switch (_type)
      {
        case ECurrencyType.HardCurrency:
          return hardCurrency;
        case ECurrencyType.SoftCurrency:
          return softCurrency;
        default:
          return socialCurrency;
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XpPerLevelTable")]
  public partial class XpPerLevelTable : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and has no setter. protobuf-net fills this same instance on read,
    /// adding entries in wire order, and merging into an existing object appends to the list rather
    /// than replacing it. Nothing here sorts the entries or checks that levels are unique.
    /// </summary>
    private readonly global::System.Collections.Generic.List<XpPerLevelTable.Entry> _entries = new global::System.Collections.Generic.List<XpPerLevelTable.Entry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<XpPerLevelTable.Entry> entries
    {
      get { return _entries; }
    }

    /// <summary>
    /// The table's version number. It stays 0 and is not written while unset.
    /// </summary>
    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"version", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version
    {
      get { return _version; }
      set { _version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entry")]
    public partial class Entry : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// One row pairing a level with an xp amount. Both start at 0, and a 0 is left off the wire.
      /// </summary>
      private int _level = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int level
      {
        get { return _level; }
        set { _level = value; }
      }
      private long _xp = default(long);
      [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"xp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long xp
      {
        get { return _xp; }
        set { _xp = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The outer table's own extension accessor, separate from Entry's. Unknown fields are
    /// therefore kept on whichever message level they were read at.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyReceiptRequest")]
  public partial class VerifyReceiptRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All six fields are optional strings that start as "" and are not written while empty.
    /// costDecimal and formattedPrice carry the cost as text, and nothing here parses them into
    /// numbers.
    /// </summary>
    private string _receiptData = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"receiptData", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receiptData
    {
      get { return _receiptData; }
      set { _receiptData = value; }
    }
    private string _transactionId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"transactionId", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionId
    {
      get { return _transactionId; }
      set { _transactionId = value; }
    }
    private string _currencyCode = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"currencyCode", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currencyCode
    {
      get { return _currencyCode; }
      set { _currencyCode = value; }
    }
    private string _costDecimal = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"costDecimal", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string costDecimal
    {
      get { return _costDecimal; }
      set { _costDecimal = value; }
    }
    private string _formattedPrice = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"formattedPrice", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formattedPrice
    {
      get { return _formattedPrice; }
      set { _formattedPrice = value; }
    }
    private string _storeCountry = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"storeCountry", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string storeCountry
    {
      get { return _storeCountry; }
      set { _storeCountry = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSkillWheelResponse")]
  public partial class UpdateSkillWheelResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so it serialises as an empty message. Anything a sender puts in it is
    /// kept only in the extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateStaticsRequest")]
  public partial class UpdateStaticsRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each static table is its own optional sub-message that starts unset. A null member is not
    /// written, so one request can carry any subset of the tables, and a reader gets null for each
    /// table that was not sent.
    /// </summary>
    private ItemMasterTable _itemMasterTable = default(ItemMasterTable);
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"itemMasterTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemMasterTable itemMasterTable
    {
      get { return _itemMasterTable; }
      set { _itemMasterTable = value; }
    }

    private MissionConfigurations _missionConfigurations = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"missionConfigurations", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionConfigurations missionConfigurations
    {
      get { return _missionConfigurations; }
      set { _missionConfigurations = value; }
    }
    private AssassinLevelToMissionBudget _assassinLevelToMissionBudget = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"assassinLevelToMissionBudget", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AssassinLevelToMissionBudget assassinLevelToMissionBudget
    {
      get { return _assassinLevelToMissionBudget; }
      set { _assassinLevelToMissionBudget = value; }
    }
    private AvatarClassDefinitions _avatarClassDefinitions = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"avatarClassDefinitions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions avatarClassDefinitions
    {
      get { return _avatarClassDefinitions; }
      set { _avatarClassDefinitions = value; }
    }
    private TimeTable _timeTable = default(TimeTable);
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"timeTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TimeTable timeTable
    {
      get { return _timeTable; }
      set { _timeTable = value; }
    }
    private ItemSellMapping _itemSellMapping = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"itemSellMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemSellMapping itemSellMapping
    {
      get { return _itemSellMapping; }
      set { _itemSellMapping = value; }
    }
    /// <summary>
    /// The XpPerLevelTable defined above. Its entries list is filled in place when this field is
    /// read.
    /// </summary>
    private XpPerLevelTable _xpPerLevelTable = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"xpPerLevelTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public XpPerLevelTable xpPerLevelTable
    {
      get { return _xpPerLevelTable; }
      set { _xpPerLevelTable = value; }
    }
    private LocationUnlockMappings _locationUnlockMappings = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"locationUnlockMappings", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LocationUnlockMappings locationUnlockMappings
    {
      get { return _locationUnlockMappings; }
      set { _locationUnlockMappings = value; }
    }
    private Globals _globals = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"globals", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Globals globals
    {
      get { return _globals; }
      set { _globals = value; }
    }
    /// <summary>
    /// The field numbers skip from 9 to 11. A field 10 read here goes to the extension object and
    /// reaches none of these properties.
    /// </summary>
    private LevelSliceToRewardMapping _levelSliceToRewardMapping = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name=@"levelSliceToRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LevelSliceToRewardMapping levelSliceToRewardMapping
    {
      get { return _levelSliceToRewardMapping; }
      set { _levelSliceToRewardMapping = value; }
    }
    private TimeToHardCurrencyMapping _timeToHardCurrencyMapping = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name=@"timeToHardCurrencyMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TimeToHardCurrencyMapping timeToHardCurrencyMapping
    {
      get { return _timeToHardCurrencyMapping; }
      set { _timeToHardCurrencyMapping = value; }
    }
    private ShopTable _shopTable = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name=@"shopTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ShopTable shopTable
    {
      get { return _shopTable; }
      set { _shopTable = value; }
    }
    private StoryMissionRewardMapping _storyMissionRewardMapping = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name=@"storyMissionRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StoryMissionRewardMapping storyMissionRewardMapping
    {
      get { return _storyMissionRewardMapping; }
      set { _storyMissionRewardMapping = value; }
    }
    private ItemDecryptionMapping _itemDecryptionMapping = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name=@"itemDecryptionMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemDecryptionMapping itemDecryptionMapping
    {
      get { return _itemDecryptionMapping; }
      set { _itemDecryptionMapping = value; }
    }
    private InventorySlotCostsMapping _inventorySlotCostsMapping = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name=@"inventorySlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InventorySlotCostsMapping inventorySlotCostsMapping
    {
      get { return _inventorySlotCostsMapping; }
      set { _inventorySlotCostsMapping = value; }
    }
    private AssassinSlotCostsMapping _assassinSlotCostsMapping = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name=@"assassinSlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AssassinSlotCostsMapping assassinSlotCostsMapping
    {
      get { return _assassinSlotCostsMapping; }
      set { _assassinSlotCostsMapping = value; }
    }
    private MissionCatalog _missionCatalog = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired=false, Name=@"missionCatalog", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionCatalog missionCatalog
    {
      get { return _missionCatalog; }
      set { _missionCatalog = value; }
    }
    private RandomMissionList _randomMissionList = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired=false, Name=@"randomMissionList", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RandomMissionList randomMissionList
    {
      get { return _randomMissionList; }
      set { _randomMissionList = value; }
    }
    private RandomNumberBlob _randomNumberBlob = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired=false, Name=@"randomNumberBlob", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RandomNumberBlob randomNumberBlob
    {
      get { return _randomNumberBlob; }
      set { _randomNumberBlob = value; }
    }
    private MissionBlackList _missionBlackList = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired=false, Name=@"missionBlackList", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionBlackList missionBlackList
    {
      get { return _missionBlackList; }
      set { _missionBlackList = value; }
    }
    private MaxFriendsMapping _maxFriendsMapping = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired=false, Name=@"maxFriendsMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MaxFriendsMapping maxFriendsMapping
    {
      get { return _maxFriendsMapping; }
      set { _maxFriendsMapping = value; }
    }
    private MissionLocationToLevelMapping _missionLocationToLevelMapping = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired=false, Name=@"missionLocationToLevelMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionLocationToLevelMapping missionLocationToLevelMapping
    {
      get { return _missionLocationToLevelMapping; }
      set { _missionLocationToLevelMapping = value; }
    }
    private AchievementCategoryMapping _achievementCategoryMapping = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired=false, Name=@"achievementCategoryMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementCategoryMapping achievementCategoryMapping
    {
      get { return _achievementCategoryMapping; }
      set { _achievementCategoryMapping = value; }
    }
    private AchievementMapping _achievementMapping = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired=false, Name=@"achievementMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementMapping achievementMapping
    {
      get { return _achievementMapping; }
      set { _achievementMapping = value; }
    }
    /// <summary>
    /// As in the other classes, this holds undeclared fields so that rewriting the request keeps
    /// them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateStaticsResponse")]
  public partial class UpdateStaticsResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like UpdateSkillWheelResponse, this declares no fields and serialises as an empty message.
    /// Any data it receives lives only in the extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#endregion
#pragma warning restore 1591
