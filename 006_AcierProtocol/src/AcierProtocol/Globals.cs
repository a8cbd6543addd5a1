/*
 * Holds one flat set of numeric, string and message settings that protobuf-net reads and writes by
 * field number. No method here reads or checks any setting. Each value is read and set only
 * through its property. Most fields start at zero. A few fields have initializers that match their
 * DefaultValue attributes, so a value equal to that default is left off the wire and the reader's
 * new instance supplies it again. Fields the reader does not recognize go into the extension
 * object, so they survive a read-then-write pass.
 */
using System;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"Globals")]
  public partial class Globals : IExtensible {
    /// <summary>
    /// The backing fields from here through _version have no initializer, so a new instance and a
    /// message that leaves out any of tags 1–18 both leave them at zero. Fields for tags 19 and up
    /// are declared next to their own properties.
    /// </summary>
    private int _initialInventorySize;
    private int _initialSkillpoints;
    private int _initialSoftCurrency;
    private int _numHirelings;
    private int _maxAssassinLevel;
    private int _maxSkillLevel;
    private int _randomMissionsPerLocation;
    private int _numSkillpointsPerLevelup;
    private int _maxSkillWheelEntries;
    private int _maxItemStackSize;
    private int _maxItemsInMailbox;
    /// <summary>
    /// The six multiplier fields come in three tiers each for Xp and Sc and start at 0.0. No code
    /// here keeps the tiers in any order.
    /// </summary>
    private double _easyBobMultiplierXp;
    private double _mediumBobMultiplierXp;
    private double _hardBobMultiplierXp;
    private double _easyBobMultiplierSc;
    private double _mediumBobMultiplierSc;
    private double _hardBobMultiplierSc;
    private long _version;

    /// <summary>
    /// With IsRequired false and a zero DefaultValue, protobuf-net writes tag 1 only when it is
    /// nonzero. The wire knows fields only by tag number, so a rename leaves stored data readable,
    /// but changing the number breaks reading of data written earlier.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"initialInventorySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int initialInventorySize {
      get { return _initialInventorySize; }
      set { _initialInventorySize = value; }
    }

    /// <summary>
    /// TwosComplement on an int means a plain varint, so 5 is written as one byte 0x05. Any
    /// negative value is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"initialSkillpoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int initialSkillpoints {
      get { return _initialSkillpoints; }
      set { _initialSkillpoints = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"initialSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int initialSoftCurrency {
      get { return _initialSoftCurrency; }
      set { _initialSoftCurrency = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"numHirelings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numHirelings {
      get { return _numHirelings; }
      set { _numHirelings = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maxAssassinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxAssassinLevel {
      get { return _maxAssassinLevel; }
      set { _maxAssassinLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"maxSkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxSkillLevel {
      get { return _maxSkillLevel; }
      set { _maxSkillLevel = value; }
    }

    /// <summary>
    /// This count stands apart from the per-tier counts at tags 36–38, and nothing in this class
    /// links the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"randomMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int randomMissionsPerLocation {
      get { return _randomMissionsPerLocation; }
      set { _randomMissionsPerLocation = value; }
    }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"numSkillpointsPerLevelup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numSkillpointsPerLevelup {
      get { return _numSkillpointsPerLevelup; }
      set { _numSkillpointsPerLevelup = value; }
    }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"maxSkillWheelEntries", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxSkillWheelEntries {
      get { return _maxSkillWheelEntries; }
      set { _maxSkillWheelEntries = value; }
    }
    
    /// <summary>
    /// The class sets no lower or upper bound here or on any other limit. A zero or negative value
    /// is stored and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"maxItemStackSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxItemStackSize {
      get { return _maxItemStackSize; }
      set { _maxItemStackSize = value; }
    }
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"maxItemsInMailbox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxItemsInMailbox {
      get { return _maxItemsInMailbox; }
      set { _maxItemsInMailbox = value; }
    }
    
    /// <summary>
    /// A double equal to its 0.0 default is not written, so only nonzero multipliers cost bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"easyBobMultiplierXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double easyBobMultiplierXp {
      get { return _easyBobMultiplierXp; }
      set { _easyBobMultiplierXp = value; }
    }
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mediumBobMultiplierXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double mediumBobMultiplierXp {
      get { return _mediumBobMultiplierXp; }
      set { _mediumBobMultiplierXp = value; }
    }
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"hardBobMultiplierXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double hardBobMultiplierXp {
      get { return _hardBobMultiplierXp; }
      set { _hardBobMultiplierXp = value; }
    }
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"easyBobMultiplierSc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double easyBobMultiplierSc {
      get { return _easyBobMultiplierSc; }
      set { _easyBobMultiplierSc = value; }
    }
    
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"mediumBobMultiplierSc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double mediumBobMultiplierSc {
      get { return _mediumBobMultiplierSc; }
      set { _mediumBobMultiplierSc = value; }
    }
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"hardBobMultiplierSc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double hardBobMultiplierSc {
      get { return _hardBobMultiplierSc; }
      set { _hardBobMultiplierSc = value; }
    }
    
    /// <summary>
    /// The version is a long. A value of 0 is not written, and a reader that finds no tag 18 keeps
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version {
      get { return _version; }
      set { _version = value; }
    }
    private int _minEncryptedItemsPerRandomMission;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"minEncryptedItemsPerRandomMission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minEncryptedItemsPerRandomMission {
      get { return _minEncryptedItemsPerRandomMission; }
      set { _minEncryptedItemsPerRandomMission = value; }
    }
    /// <summary>
    /// The min/max pair at tags 19 and 20 is not checked against each other. A min of 5 with a max
    /// of 3 is stored and sent unchanged.
    /// </summary>
    private int _maxEncryptedItemsPerRandomMission;

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"maxEncryptedItemsPerRandomMission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxEncryptedItemsPerRandomMission {
      get { return _maxEncryptedItemsPerRandomMission; }
      set { _maxEncryptedItemsPerRandomMission = value; }
    }
    private int _numAssassinSlotsPerPurchase;

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"numAssassinSlotsPerPurchase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numAssassinSlotsPerPurchase {
      get { return _numAssassinSlotsPerPurchase; }
      set { _numAssassinSlotsPerPurchase = value; }
    }
    private int _numInventorySlotsPerPurchase;

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"numInventorySlotsPerPurchase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numInventorySlotsPerPurchase {
      get { return _numInventorySlotsPerPurchase; }
      set { _numInventorySlotsPerPurchase = value; }
    }
    /// <summary>
    /// The initializer 2 and DefaultValue(2) must agree. A value of 2 is skipped on write and comes
    /// back as 2 from the reader's initializer. If only the initializer changed to 3, a sent 2
    /// would be read back as 3.
    /// </summary>
    private int _initialAssassinSlots = 2;

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"initialAssassinSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(2)]
    public int initialAssassinSlots {
      get { return _initialAssassinSlots; }
      set { _initialAssassinSlots = value; }
    }
    private int _maxInventorySize;

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"maxInventorySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxInventorySize {
      get { return _maxInventorySize; }
      set { _maxInventorySize = value; }
    }
    private int _maxAssassinSlots;

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"maxAssassinSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxAssassinSlots {
      get { return _maxAssassinSlots; }
      set { _maxAssassinSlots = value; }
    }
    /// <summary>
    /// The same rule holds for 5: it is not written when it equals the default, and the initializer
    /// restores it on read.
    /// </summary>
    private int _maxFriendsHirelings = 5;

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"maxFriendsHirelings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(5)]
    public int maxFriendsHirelings {
      get { return _maxFriendsHirelings; }
      set { _maxFriendsHirelings = value; }
    }
    /// <summary>
    /// 86400 seconds is 24 hours. Being a long, it can hold spans far beyond the int range.
    /// </summary>
    private long _friendHirelingsActiveThresholdSeconds = 86400L;

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"friendHirelingsActiveThresholdSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(86400L)]
    public long friendHirelingsActiveThresholdSeconds {
      get { return _friendHirelingsActiveThresholdSeconds; }
      set { _friendHirelingsActiveThresholdSeconds = value; }
    }
    private int _usedNonFriendHirelingFcReward;

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"usedNonFriendHirelingFcReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int usedNonFriendHirelingFcReward {
      get { return _usedNonFriendHirelingFcReward; }
      set { _usedNonFriendHirelingFcReward = value; }
    }
    private int _usedFriendHirelingFcReward;

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"usedFriendHirelingFcReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int usedFriendHirelingFcReward {
      get { return _usedFriendHirelingFcReward; }
      set { _usedFriendHirelingFcReward = value; }
    }
    /// <summary>
    /// 1209600 seconds is 14 × 86400, which is fourteen times the friend threshold at tag 27.
    /// </summary>
    private long _userHirelingsActiveThresholdSeconds = 1209600L;

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"userHirelingsActiveThresholdSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1209600L)]
    public long userHirelingsActiveThresholdSeconds {
      get { return _userHirelingsActiveThresholdSeconds; }
      set { _userHirelingsActiveThresholdSeconds = value; }
    }
    private int _maxFriends = 100;

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"maxFriends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(100)]
    public int maxFriends {
      get { return _maxFriends; }
      set { _maxFriends = value; }
    }
    /// <summary>
    /// The null default means no reward message is written. A reader that finds no tag 32 keeps
    /// null, so users must handle a missing reward.
    /// </summary>
    private Resources _addFriendReward = null;

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"addFriendReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Resources addFriendReward {
      get { return _addFriendReward; }
      set { _addFriendReward = value; }
    }

    /// <summary>
    /// The initializer 604800 matches DefaultValue(604800), so that exact value is left off the
    /// wire. Any other value, 0 included, is written.
    /// </summary>
    private int _addFriendRewardCoolDown = 604800;

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"addFriendRewardCoolDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(604800)]
    public int addFriendRewardCoolDown {
      get { return _addFriendRewardCoolDown; }
      set { _addFriendRewardCoolDown = value; }
    }
    private int _friendsPerMaxLevelCharacter = 10;

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"friendsPerMaxLevelCharacter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(10)]
    public int friendsPerMaxLevelCharacter {
      get { return _friendsPerMaxLevelCharacter; }
      set { _friendsPerMaxLevelCharacter = value; }
    }
    /// <summary>
    /// A fractional default works like the integer ones. A value of exactly 0.5 is skipped and
    /// restored by the initializer, while 0.0 differs from the default and is written.
    /// </summary>
    private double _itemModRecurringWeightModifier = 0.5;

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"itemModRecurringWeightModifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0.5)]
    public double itemModRecurringWeightModifier {
      get { return _itemModRecurringWeightModifier; }
      set { _itemModRecurringWeightModifier = value; }
    }
    /// <summary>
    /// The easy, medium and hard defaults of 1, 2 and 1 add up to 4 per location. No code here
    /// computes that sum or checks it against tag 7.
    /// </summary>
    private int _randomEasyMissionsPerLocation = 1;

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"randomEasyMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int randomEasyMissionsPerLocation {
      get { return _randomEasyMissionsPerLocation; }
      set { _randomEasyMissionsPerLocation = value; }
    }
    private int _randomMediumMissionsPerLocation = 2;

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"randomMediumMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(2)]
    public int randomMediumMissionsPerLocation {
      get { return _randomMediumMissionsPerLocation; }
      set { _randomMediumMissionsPerLocation = value; }
    }
    private int _randomHardMissionsPerLocation = 1;

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"randomHardMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int randomHardMissionsPerLocation {
      get { return _randomHardMissionsPerLocation; }
      set { _randomHardMissionsPerLocation = value; }
    }
    /// <summary>
    /// The four failed-mission factors at tags 39–42 default to 0.0. A message without them leaves
    /// every factor at zero.
    /// </summary>
    private double _failedStoryMissionScRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"failedStoryMissionScRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedStoryMissionScRewardFactor {
      get { return _failedStoryMissionScRewardFactor; }
      set { _failedStoryMissionScRewardFactor = value; }
    }
    private double _failedStoryMissionXpRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"failedStoryMissionXpRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedStoryMissionXpRewardFactor {
      get { return _failedStoryMissionXpRewardFactor; }
      set { _failedStoryMissionXpRewardFactor = value; }
    }
    private double _failedRandomMissionScRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"failedRandomMissionScRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedRandomMissionScRewardFactor {
      get { return _failedRandomMissionScRewardFactor; }
      set { _failedRandomMissionScRewardFactor = value; }
    }
    private double _failedRandomMissionXpRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"failedRandomMissionXpRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedRandomMissionXpRewardFactor {
      get { return _failedRandomMissionXpRewardFactor; }
      set { _failedRandomMissionXpRewardFactor = value; }
    }
    private int _shopTutorialMailHCReward = 30;

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"shopTutorialMailHCReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(30)]
    public int shopTutorialMailHCReward {
      get { return _shopTutorialMailHCReward; }
      set { _shopTutorialMailHCReward = value; }
    }
    /// <summary>
    /// The body and subject limits of 2000 and 128 are only carried as numbers. This class does not
    /// check any string against them.
    /// </summary>
    private int _mailBodyCharLimit = 2000;

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"mailBodyCharLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(2000)]
    public int mailBodyCharLimit {
      get { return _mailBodyCharLimit; }
      set { _mailBodyCharLimit = value; }
    }
    private int _mailSubjectCharLimit = 128;

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"mailSubjectCharLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(128)]
    public int mailSubjectCharLimit {
      get { return _mailSubjectCharLimit; }
      set { _mailSubjectCharLimit = value; }
    }
    /// <summary>
    /// The lookahead holds the whole input to 4–16 characters, not counting newlines. The body then
    /// matches from the start one or more runs of word characters, apostrophes or hyphens, joined
    /// by single whitespace. For example, "Jo Ann" (6 characters) passes the length check, and
    /// "abc" (3 characters) fails it. Because the pattern equals DefaultValue, it is not written
    /// unless changed.
    /// </summary>
    private string _userProfileNameRegex = @"^(?=.{4,16}$)(([\w'-]+)(\s[\w'-]+)*)+";

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"userProfileNameRegex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"^(?=.{4,16}$)(([\w'-]+)(\s[\w'-]+)*)+")]
    public string userProfileNameRegex {
      get { return _userProfileNameRegex; }
      set { _userProfileNameRegex = value; }
    }
    /// <summary>
    /// protobuf-net stores unknown tags read from a message here. createIfMissing decides whether a
    /// store is created when none exists yet.
    /// </summary>
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
