#pragma warning disable 1591

#region generated
namespace AcierProtocol
{

  [global::ProtoBuf.ProtoContract(Name=@"AcierProtocolVersion")]
  public enum AcierProtocolVersion
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ACIER_PROTOCOL_VERSION_CURRENT", Value=36)]
    ACIER_PROTOCOL_VERSION_CURRENT = 36
  }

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
    America = 3
  }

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

  [global::ProtoBuf.ProtoContract(Name=@"EFBStatus")]
  public enum EFBStatus
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Registered", Value=0)]
    Registered = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"NotRegistered", Value=1)]
    NotRegistered = 1
  }

  [global::ProtoBuf.ProtoContract(Name=@"EGlobalMissionParameter")]
  public enum EGlobalMissionParameter
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DoctorLimit", Value=0)]
    DoctorLimit = 0
  }

  [global::ProtoBuf.ProtoContract(Name=@"EFormationIterationType")]
  public enum EFormationIterationType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"BackAndForth", Value=0)]
    BackAndForth = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Circeling", Value=1)]
    Circeling = 1
  }

  [global::ProtoBuf.ProtoContract(Name=@"EFormationIterationDirection")]
  public enum EFormationIterationDirection
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Down", Value=0)]
    Down = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Up", Value=1)]
    Up = 1
  }

  [global::ProtoBuf.ProtoContract(Name=@"EAlertLevel")]
  public enum EAlertLevel
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Anonymous", Value=0)]
    Anonymous = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Alerted", Value=1)]
    Alerted = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Exposed", Value=2)]
    Exposed = 2
  }

  [global::ProtoBuf.ProtoContract(Name=@"EDirtyFlag")]
  public enum EDirtyFlag
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DirtyMails", Value=1)]
    DirtyMails = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"DirtyFriends", Value=2)]
    DirtyFriends = 2
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"EFriendType")]
  public enum EFriendType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"FriendTypeBidirectional", Value=0)]
    FriendTypeBidirectional = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"FriendTypeUnidirectional", Value=1)]
    FriendTypeUnidirectional = 1
  }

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
    private string _transactionId;
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"transactionId", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionId
    {
      set{}
    }
    private global::ProtoBuf.IExtension extensionObject;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserProfile")]
  public partial class UserProfile : global::ProtoBuf.IExtensible
  {
    private double _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"version", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public double version
    {
      set{}
    }
    private string _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"id", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      set{}
    }
    private string _userName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"userName", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName
    {
      set{}
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      set{}
    }
    private long _xp = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"xp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long xp
    {
      set{}
    }
    private Inventory _Inventory = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"Inventory", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Inventory Inventory
    {
      set{}
    }
    private Assassins _assassins = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"assassins", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Assassins assassins
    {
      set{}
    }
    private HirelingAssassins _hirelingAssassins = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"hirelingAssassins", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HirelingAssassins hirelingAssassins
    {
      set{}
    }
    private string _lastUserAssassionId = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name=@"lastUserAssassionId", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastUserAssassionId
    {
      set{}
    }
    private int _hardCurrency = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name=@"hardCurrency", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hardCurrency
    {
      set{}
    }
    private int _softCurrency = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name=@"softCurrency", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int softCurrency
    {
      set{}
    }
    private int _socialCurrency = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name=@"socialCurrency", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int socialCurrency
    {
      set{}
    }
    private Resources _resources = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name=@"resources", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Resources resources
    {
      set{}
    }
    private Missions _missions = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name=@"missions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Missions missions
    {
      set{}
    }
    private Counters _counters = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name=@"counters", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Counters counters
    {
      set{}
    }
    private long _lastActivity = default(long);
    [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name=@"lastActivity", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastActivity
    {
      set{}
    }
    private int _dirtyFlags = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired=false, Name=@"dirtyFlags", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dirtyFlags
    {
      set{}
    }
    private FriendProfiles _friends = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired=false, Name=@"friends", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendProfiles friends
    {
      set{}
    }
    private string _userIdHash = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired=false, Name=@"userIdHash", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userIdHash
    {
      set{}
    }
    private int _maxFriends = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired=false, Name=@"maxFriends", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxFriends
    {
      set{}
    }
    private Achievements _achievements = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired=false, Name=@"achievements", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Achievements achievements
    {
      set{}
    }
    private global::ProtoBuf.IExtension extensionObject;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XpPerLevelTable")]
  public partial class XpPerLevelTable : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<XpPerLevelTable.Entry> _entries = new global::System.Collections.Generic.List<XpPerLevelTable.Entry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<XpPerLevelTable.Entry> entries
    {
      get { return _entries; }
    }

    private long _version = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"version", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version
    {
      set{}
    }
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entry")]
    public partial class Entry : global::ProtoBuf.IExtensible
    {
      private int _level = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int level
      {
        set{}
      }
      private long _xp = default(long);
      [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"xp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long xp
      {
        set{}
      }
      private global::ProtoBuf.IExtension extensionObject;
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyReceiptRequest")]
  public partial class VerifyReceiptRequest : global::ProtoBuf.IExtensible
  {
    private string _receiptData = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"receiptData", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receiptData
    {
      set{}
    }
    private string _transactionId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"transactionId", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionId
    {
      set{}
    }
    private string _currencyCode = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"currencyCode", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currencyCode
    {
      set{}
    }
    private string _costDecimal = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"costDecimal", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string costDecimal
    {
      set{}
    }
    private string _formattedPrice = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"formattedPrice", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formattedPrice
    {
      set{}
    }
    private string _storeCountry = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"storeCountry", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string storeCountry
    {
      set{}
    }
    private global::ProtoBuf.IExtension extensionObject;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSkillWheelResponse")]
  public partial class UpdateSkillWheelResponse : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateStaticsRequest")]
  public partial class UpdateStaticsRequest : global::ProtoBuf.IExtensible
  {
    private ItemMasterTable _itemMasterTable = default(ItemMasterTable);
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"itemMasterTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemMasterTable itemMasterTable
    {
      set{}
    }

    private MissionConfigurations _missionConfigurations = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"missionConfigurations", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionConfigurations missionConfigurations
    {
      set{}
    }
    private AssassinLevelToMissionBudget _assassinLevelToMissionBudget = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"assassinLevelToMissionBudget", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AssassinLevelToMissionBudget assassinLevelToMissionBudget
    {
      set{}
    }
    private AvatarClassDefinitions _avatarClassDefinitions = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"avatarClassDefinitions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarClassDefinitions avatarClassDefinitions
    {
      set{}
    }
    private TimeTable _timeTable = default(TimeTable);
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"timeTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TimeTable timeTable
    {
      set{}
    }
    private ItemSellMapping _itemSellMapping = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"itemSellMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemSellMapping itemSellMapping
    {
      set{}
    }
    private XpPerLevelTable _xpPerLevelTable = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"xpPerLevelTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public XpPerLevelTable xpPerLevelTable
    {
      set{}
    }
    private LocationUnlockMappings _locationUnlockMappings = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"locationUnlockMappings", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LocationUnlockMappings locationUnlockMappings
    {
      set{}
    }
    private Globals _globals = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"globals", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Globals globals
    {
      set{}
    }
    private LevelSliceToRewardMapping _levelSliceToRewardMapping = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name=@"levelSliceToRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LevelSliceToRewardMapping levelSliceToRewardMapping
    {
      set{}
    }
    private TimeToHardCurrencyMapping _timeToHardCurrencyMapping = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name=@"timeToHardCurrencyMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TimeToHardCurrencyMapping timeToHardCurrencyMapping
    {
      set{}
    }
    private ShopTable _shopTable = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name=@"shopTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ShopTable shopTable
    {
      set{}
    }
    private StoryMissionRewardMapping _storyMissionRewardMapping = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name=@"storyMissionRewardMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StoryMissionRewardMapping storyMissionRewardMapping
    {
      set{}
    }
    private ItemDecryptionMapping _itemDecryptionMapping = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name=@"itemDecryptionMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemDecryptionMapping itemDecryptionMapping
    {
      set{}
    }
    private InventorySlotCostsMapping _inventorySlotCostsMapping = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name=@"inventorySlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InventorySlotCostsMapping inventorySlotCostsMapping
    {
      set{}
    }
    private AssassinSlotCostsMapping _assassinSlotCostsMapping = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name=@"assassinSlotCostsMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AssassinSlotCostsMapping assassinSlotCostsMapping
    {
      set{}
    }
    private MissionCatalog _missionCatalog = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired=false, Name=@"missionCatalog", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionCatalog missionCatalog
    {
      set{}
    }
    private RandomMissionList _randomMissionList = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired=false, Name=@"randomMissionList", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RandomMissionList randomMissionList
    {
      set{}
    }
    private RandomNumberBlob _randomNumberBlob = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired=false, Name=@"randomNumberBlob", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RandomNumberBlob randomNumberBlob
    {
      set{}
    }
    private MissionBlackList _missionBlackList = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired=false, Name=@"missionBlackList", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionBlackList missionBlackList
    {
      set{}
    }
    private MaxFriendsMapping _maxFriendsMapping = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired=false, Name=@"maxFriendsMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MaxFriendsMapping maxFriendsMapping
    {
      set{}
    }
    private MissionLocationToLevelMapping _missionLocationToLevelMapping = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired=false, Name=@"missionLocationToLevelMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissionLocationToLevelMapping missionLocationToLevelMapping
    {
      set{}
    }
    private AchievementCategoryMapping _achievementCategoryMapping = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired=false, Name=@"achievementCategoryMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementCategoryMapping achievementCategoryMapping
    {
      set{}
    }
    private AchievementMapping _achievementMapping = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired=false, Name=@"achievementMapping", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementMapping achievementMapping
    {
      set{}
    }
    private global::ProtoBuf.IExtension extensionObject;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateStaticsResponse")]
  public partial class UpdateStaticsResponse : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
  }
}

#endregion
#pragma warning restore 1591
