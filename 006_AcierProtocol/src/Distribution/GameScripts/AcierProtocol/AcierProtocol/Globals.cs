using System;
using ProtoBuf;

namespace AcierProtocol {
  [global::System.Serializable, ProtoContract(Name=@"Globals")]
  public partial class Globals : IExtensible {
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
    private double _easyBobMultiplierXp;
    private double _mediumBobMultiplierXp;
    private double _hardBobMultiplierXp;
    private double _easyBobMultiplierSc;
    private double _mediumBobMultiplierSc;
    private double _hardBobMultiplierSc;
    private long _version;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"initialInventorySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int initialInventorySize {
      set { _initialInventorySize = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"initialSkillpoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int initialSkillpoints {
      set { _initialSkillpoints = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"initialSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int initialSoftCurrency {
      set { _initialSoftCurrency = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"numHirelings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numHirelings {
      set { _numHirelings = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maxAssassinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxAssassinLevel {
      set { _maxAssassinLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"maxSkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxSkillLevel {
      set { _maxSkillLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"randomMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int randomMissionsPerLocation {
      set { _randomMissionsPerLocation = value; }
    }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"numSkillpointsPerLevelup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numSkillpointsPerLevelup {
      set { _numSkillpointsPerLevelup = value; }
    }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"maxSkillWheelEntries", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxSkillWheelEntries {
      set { _maxSkillWheelEntries = value; }
    }
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"maxItemStackSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxItemStackSize {
      set { _maxItemStackSize = value; }
    }
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"maxItemsInMailbox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxItemsInMailbox {
      set { _maxItemsInMailbox = value; }
    }
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"easyBobMultiplierXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double easyBobMultiplierXp {
      set { _easyBobMultiplierXp = value; }
    }
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mediumBobMultiplierXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double mediumBobMultiplierXp {
      set { _mediumBobMultiplierXp = value; }
    }
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"hardBobMultiplierXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double hardBobMultiplierXp {
      set { _hardBobMultiplierXp = value; }
    }
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"easyBobMultiplierSc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double easyBobMultiplierSc {
      set { _easyBobMultiplierSc = value; }
    }
    
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"mediumBobMultiplierSc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double mediumBobMultiplierSc {
      set { _mediumBobMultiplierSc = value; }
    }
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"hardBobMultiplierSc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double hardBobMultiplierSc {
      set { _hardBobMultiplierSc = value; }
    }
    
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long version {
      set { _version = value; }
    }
    private int _minEncryptedItemsPerRandomMission;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"minEncryptedItemsPerRandomMission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minEncryptedItemsPerRandomMission {
      set { _minEncryptedItemsPerRandomMission = value; }
    }
    private int _maxEncryptedItemsPerRandomMission;

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"maxEncryptedItemsPerRandomMission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxEncryptedItemsPerRandomMission {
      set { _maxEncryptedItemsPerRandomMission = value; }
    }
    private int _numAssassinSlotsPerPurchase;

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"numAssassinSlotsPerPurchase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numAssassinSlotsPerPurchase {
      set { _numAssassinSlotsPerPurchase = value; }
    }
    private int _numInventorySlotsPerPurchase;

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"numInventorySlotsPerPurchase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numInventorySlotsPerPurchase {
      set { _numInventorySlotsPerPurchase = value; }
    }
    private int _initialAssassinSlots = default(int);

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"initialAssassinSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(2)]
    public int initialAssassinSlots {
      set { _initialAssassinSlots = value; }
    }
    private int _maxInventorySize;

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"maxInventorySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxInventorySize {
      set { _maxInventorySize = value; }
    }
    private int _maxAssassinSlots;

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"maxAssassinSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxAssassinSlots {
      set { _maxAssassinSlots = value; }
    }
    private int _maxFriendsHirelings = default(int);

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"maxFriendsHirelings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(5)]
    public int maxFriendsHirelings {
      set { _maxFriendsHirelings = value; }
    }
    private long _friendHirelingsActiveThresholdSeconds = default(long);

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"friendHirelingsActiveThresholdSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(86400L)]
    public long friendHirelingsActiveThresholdSeconds {
      set { _friendHirelingsActiveThresholdSeconds = value; }
    }
    private int _usedNonFriendHirelingFcReward;

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"usedNonFriendHirelingFcReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int usedNonFriendHirelingFcReward {
      set { _usedNonFriendHirelingFcReward = value; }
    }
    private int _usedFriendHirelingFcReward;

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"usedFriendHirelingFcReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int usedFriendHirelingFcReward {
      set { _usedFriendHirelingFcReward = value; }
    }
    private long _userHirelingsActiveThresholdSeconds = default(long);

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"userHirelingsActiveThresholdSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1209600L)]
    public long userHirelingsActiveThresholdSeconds {
      set { _userHirelingsActiveThresholdSeconds = value; }
    }
    private int _maxFriends = default(int);

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"maxFriends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(100)]
    public int maxFriends {
      set { _maxFriends = value; }
    }
    private Resources _addFriendReward = null;

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"addFriendReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Resources addFriendReward {
      set { _addFriendReward = value; }
    }

    private int _addFriendRewardCoolDown = default(int);

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"addFriendRewardCoolDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(604800)]
    public int addFriendRewardCoolDown {
      set { _addFriendRewardCoolDown = value; }
    }
    private int _friendsPerMaxLevelCharacter = default(int);

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"friendsPerMaxLevelCharacter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(10)]
    public int friendsPerMaxLevelCharacter {
      set { _friendsPerMaxLevelCharacter = value; }
    }
    private double _itemModRecurringWeightModifier = default(double);

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"itemModRecurringWeightModifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0.5)]
    public double itemModRecurringWeightModifier {
      set { _itemModRecurringWeightModifier = value; }
    }
    private int _randomEasyMissionsPerLocation = default(int);

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"randomEasyMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int randomEasyMissionsPerLocation {
      set { _randomEasyMissionsPerLocation = value; }
    }
    private int _randomMediumMissionsPerLocation = default(int);

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"randomMediumMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(2)]
    public int randomMediumMissionsPerLocation {
      set { _randomMediumMissionsPerLocation = value; }
    }
    private int _randomHardMissionsPerLocation = default(int);

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"randomHardMissionsPerLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int randomHardMissionsPerLocation {
      set { _randomHardMissionsPerLocation = value; }
    }
    private double _failedStoryMissionScRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"failedStoryMissionScRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedStoryMissionScRewardFactor {
      set { _failedStoryMissionScRewardFactor = value; }
    }
    private double _failedStoryMissionXpRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"failedStoryMissionXpRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedStoryMissionXpRewardFactor {
      set { _failedStoryMissionXpRewardFactor = value; }
    }
    private double _failedRandomMissionScRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"failedRandomMissionScRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedRandomMissionScRewardFactor {
      set { _failedRandomMissionScRewardFactor = value; }
    }
    private double _failedRandomMissionXpRewardFactor = default(double);

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"failedRandomMissionXpRewardFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double failedRandomMissionXpRewardFactor {
      set { _failedRandomMissionXpRewardFactor = value; }
    }
    private int _shopTutorialMailHCReward = default(int);

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"shopTutorialMailHCReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(30)]
    public int shopTutorialMailHCReward {
      set { _shopTutorialMailHCReward = value; }
    }
    private int _mailBodyCharLimit = default(int);

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"mailBodyCharLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(2000)]
    public int mailBodyCharLimit {
      set { _mailBodyCharLimit = value; }
    }
    private int _mailSubjectCharLimit = default(int);

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"mailSubjectCharLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(128)]
    public int mailSubjectCharLimit {
      set { _mailSubjectCharLimit = value; }
    }
    private string _userProfileNameRegex = default(string);

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"userProfileNameRegex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"^(?=.{4,16}$)(([\w'-]+)(\s[\w'-]+)*)+")]
    public string userProfileNameRegex {
      set { _userProfileNameRegex = value; }
    }
    private IExtension extensionObject;
  }
}
