/*
 * Declares the numbers that protobuf-net writes for error information and parameter kinds: a broad
 * error category, a specific error code, and a parameter type tag. Each member carries a ProtoEnum
 * attribute whose Value equals its C# constant, so the integer serialized is exactly the number
 * shown here, and a peer must use the same numbers to read it back. The three enums share no state
 * and call nothing; they only fix names and numbers, and each ProtoContract gives its type a
 * schema name equal to its C# name. Source order has no effect because every value is explicit.
 */
using ProtoBuf;

namespace AcierProtocol
{
  /// <summary>
  /// Groups errors into broad numeric bands. Several category values share a number with an
  /// ErrorCode member: SERVER_INTERNAL and INTERNAL_ERROR are both 4000, and SERVER_ACHIEVEMENT at
  /// 4010 has the same number as MISSION_TOKEN_INVALID. The match is numeric only, and nothing here
  /// converts one enum to the other, so a field's declared enum type alone decides what a number
  /// means.
  /// </summary>
  [ProtoContract(Name = @"ErrorCategory")]
  public enum ErrorCategory
  {

    /// <summary>
    /// The ProtoEnum Value and the C# constant must stay equal; if they differed, the number on the
    /// wire would no longer be the one shown in C#. Renaming the C# identifier leaves the wire
    /// bytes unchanged, but changing either number breaks agreement with any reader built on the
    /// old number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_INTERNAL", Value = 4000)]
    SERVER_INTERNAL = 4000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_INVALID_PARAM", Value = 4001)]
    SERVER_INVALID_PARAM = 4001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_MISSION", Value = 4002)]
    SERVER_MISSION = 4002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_INVENTORY", Value = 4003)]
    SERVER_INVENTORY = 4003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_MAIL", Value = 4004)]
    SERVER_MAIL = 4004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_ASSASSIN", Value = 4005)]
    SERVER_ASSASSIN = 4005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_USERPROFILE", Value = 4006)]
    SERVER_USERPROFILE = 4006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_SESSION", Value = 4007)]
    SERVER_SESSION = 4007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_INGAME_SHOP", Value = 4008)]
    SERVER_INGAME_SHOP = 4008,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_FRIENDLIST", Value = 4009)]
    SERVER_FRIENDLIST = 4009,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_ACHIEVEMENT", Value = 4010)]
    SERVER_ACHIEVEMENT = 4010,
            
    /// <summary>
    /// The zero member comes after the 4000 band, which is harmless because order does not set
    /// values. Zero still matters because default(ErrorCategory), an unassigned field or a fresh
    /// array element all hold 0, and so read as UnknownCategory.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"UnknownCategory", Value = 0)]
    UnknownCategory = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GeneralCategory", Value = 1)]
    GeneralCategory = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Availability", Value = 2)]
    Availability = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Reachability", Value = 3)]
    Reachability = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UbiServices", Value = 30)]
    UbiServices = 30,
            
    /// <summary>
    /// Values 0 to 127 fit in one varint byte on the wire, so 40 is sent as the single byte 0x28,
    /// while every value from 4000 up takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"WebStatusException", Value = 40)]
    WebStatusException = 40,
            
    /// <summary>
    /// The two shop categories sit at adjacent values, 5000 and 5001. A new category should take an
    /// unused number so that existing readers keep their meaning for these two.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CLIENT_HC_SHOP", Value = 5000)]
    CLIENT_HC_SHOP = 5000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SERVER_HC_SHOP", Value = 5001)]
    SERVER_HC_SHOP = 5001,
            
    /// <summary>
    /// The 6000, 7000 and 8000 bands line up with ErrorCode ranges of the same thousand (6001-6011,
    /// 7001-7004, 8001-8004). In each, the category holds the round number and the codes start one
    /// above it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"AcierStartupErrors", Value = 6000)]
    AcierStartupErrors = 6000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UPLAY", Value = 7000)]
    UPLAY = 7000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK", Value = 8000)]
    FACEBOOK = 8000
  }
  
  /// <summary>
  /// Holds every specific error number in one flat enum, grouped by thousand and then roughly by
  /// ten. In source order the groups are 4000-4902 by area, the 5000-5013 shop group, then 0-3,
  /// 1000-1020, 2000-2007, 3000, 6001-6011, 7001-7004, 8001-8004 and 9000-9004. The numbers are not
  /// contiguous: 4003, 4009, 4018-4019 and 5005-5007 are free. When adding a member, pick a free
  /// number and never reuse one already sent, because readers decode by number alone.
  /// </summary>
  [ProtoContract(Name = @"ErrorCode")]
  public enum ErrorCode
  {
            
    /// <summary>
    /// Worked encoding for the next member: 4001 is 31 * 128 + 33, so its varint is 0xA1 (33 with
    /// the continuation bit set) followed by 0x1F.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"INTERNAL_ERROR", Value = 4000)]
    INTERNAL_ERROR = 4000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_PARAM", Value = 4001)]
    INVALID_PARAM = 4001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"USER_NOT_FOUND", Value = 4002)]
    USER_NOT_FOUND = 4002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"REQUEST_INVALID", Value = 4004)]
    REQUEST_INVALID = 4004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"REQUEST_EMPTY", Value = 4005)]
    REQUEST_EMPTY = 4005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"DATA_LOCK_FAILED", Value = 4006)]
    DATA_LOCK_FAILED = 4006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PROTOBUF_VERSION_NOT_MAPPED", Value = 4007)]
    PROTOBUF_VERSION_NOT_MAPPED = 4007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAINTENANCE_MODE", Value = 4008)]
    MAINTENANCE_MODE = 4008,
            
    /// <summary>
    /// Mission codes run from 4010 to 4017. 4018 and 4019 are unused, which leaves room in this
    /// block before the item codes that start at 4020.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_TOKEN_INVALID", Value = 4010)]
    MISSION_TOKEN_INVALID = 4010,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_TOKEN_EXPIRED", Value = 4011)]
    MISSION_TOKEN_EXPIRED = 4011,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_STATS_INVALID", Value = 4012)]
    MISSION_STATS_INVALID = 4012,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_NOT_FOUND", Value = 4013)]
    MISSION_NOT_FOUND = 4013,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FAILED_TO_GENERATE_AVATAR_DEFINITION", Value = 4014)]
    FAILED_TO_GENERATE_AVATAR_DEFINITION = 4014,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_LOCATION_LOCKED", Value = 4015)]
    MISSION_LOCATION_LOCKED = 4015,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_NO_BUDGET_MAPPING_FOUND", Value = 4016)]
    MISSION_NO_BUDGET_MAPPING_FOUND = 4016,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MISSION_BLACKLISTED", Value = 4017)]
    MISSION_BLACKLISTED = 4017,
            
    /// <summary>
    /// Item and resource codes fill 4020-4028, and 4029 is left unused.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM_ALREADY_EQUIPPED", Value = 4020)]
    ITEM_ALREADY_EQUIPPED = 4020,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM_NOT_OWNER", Value = 4021)]
    ITEM_NOT_OWNER = 4021,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM_SLOT_NOT_EQUIPPABLE", Value = 4022)]
    ITEM_SLOT_NOT_EQUIPPABLE = 4022,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM_NOT_FOUND", Value = 4023)]
    ITEM_NOT_FOUND = 4023,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_RESOURCES", Value = 4024)]
    NOT_ENOUGH_RESOURCES = 4024,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_RESOURCE", Value = 4025)]
    INVALID_RESOURCE = 4025,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MULTIPLE_HACK_RESOURCE", Value = 4026)]
    MULTIPLE_HACK_RESOURCE = 4026,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM_LEVEL_TOO_HIGH", Value = 4027)]
    ITEM_LEVEL_TOO_HIGH = 4027,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM_FULL_INVENTORY", Value = 4028)]
    ITEM_FULL_INVENTORY = 4028,
            
    /// <summary>
    /// From 4030 the numbers run without a break to 4044, across the 4040 boundary, so here the
    /// tens digit does not always mark a new area.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"TIER_LOCKED", Value = 4030)]
    TIER_LOCKED = 4030,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ASSASSIN_NOT_FOUND", Value = 4031)]
    ASSASSIN_NOT_FOUND = 4031,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_SKILLPOINTS", Value = 4032)]
    NOT_ENOUGH_SKILLPOINTS = 4032,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ASSASSIN_ALREADY_IN_TRAINING", Value = 4033)]
    ASSASSIN_ALREADY_IN_TRAINING = 4033,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ASSASSIN_EXT_CLASS_ALREADY_SET", Value = 4034)]
    ASSASSIN_EXT_CLASS_ALREADY_SET = 4034,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ASSASSIN_EXT_CLASS_NOT_SET", Value = 4035)]
    ASSASSIN_EXT_CLASS_NOT_SET = 4035,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ALL_TIERS_UNLOCKED", Value = 4036)]
    NOT_ALL_TIERS_UNLOCKED = 4036,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SKILLWHEEL_INVALID", Value = 4037)]
    SKILLWHEEL_INVALID = 4037,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SKILL_MAX_LEVEL_REACHED", Value = 4038)]
    SKILL_MAX_LEVEL_REACHED = 4038,
            
    [global::ProtoBuf.ProtoEnum(Name = @"AVATAR_CLASS_NOT_FOUND", Value = 4039)]
    AVATAR_CLASS_NOT_FOUND = 4039,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_AVATAR_NAME", Value = 4040)]
    INVALID_AVATAR_NAME = 4040,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_HEAD_GUID", Value = 4041)]
    INVALID_HEAD_GUID = 4041,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_SKILL_CLASS", Value = 4042)]
    INVALID_SKILL_CLASS = 4042,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAX_ASSASSIN_SLOTS_REACHED", Value = 4043)]
    MAX_ASSASSIN_SLOTS_REACHED = 4043,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SKILL_MIN_LEVEL_REACHED", Value = 4044)]
    SKILL_MIN_LEVEL_REACHED = 4044,
            
    /// <summary>
    /// Account and profile codes use 4050-4057 and session codes use 4060-4062. 4045-4049 and
    /// 4058-4059 stay free.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"USER_ALREADY_EXISTS", Value = 4050)]
    USER_ALREADY_EXISTS = 4050,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ACCOUNT_CREATION_FAILED", Value = 4051)]
    ACCOUNT_CREATION_FAILED = 4051,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WRONG_USERID_PASSWORD_COMBINATION", Value = 4052)]
    WRONG_USERID_PASSWORD_COMBINATION = 4052,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_PROFILENAME", Value = 4053)]
    INVALID_PROFILENAME = 4053,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_PROFILENAME_TOO_LONG", Value = 4054)]
    INVALID_PROFILENAME_TOO_LONG = 4054,
            
    [global::ProtoBuf.ProtoEnum(Name = @"AUTHENTICATION_FAILED", Value = 4055)]
    AUTHENTICATION_FAILED = 4055,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ACCOUNT_DOES_NOT_EXIST", Value = 4056)]
    ACCOUNT_DOES_NOT_EXIST = 4056,
            
    [global::ProtoBuf.ProtoEnum(Name = @"USERPROFILE_DOES_NOT_EXIST", Value = 4057)]
    USERPROFILE_DOES_NOT_EXIST = 4057,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SESSION_INVALID", Value = 4060)]
    SESSION_INVALID = 4060,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SESSION_INVALID_REQUEST_TOKEN", Value = 4061)]
    SESSION_INVALID_REQUEST_TOKEN = 4061,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SESSIONS_CREATION_FAILED", Value = 4062)]
    SESSIONS_CREATION_FAILED = 4062,
            
    /// <summary>
    /// Mail codes begin at 4100, so 4063-4099 are unassigned; mail runs without a break to 4107.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_HEADER_NOT_FOUND", Value = 4100)]
    MAIL_HEADER_NOT_FOUND = 4100,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_BODY_NOT_FOUND", Value = 4101)]
    MAIL_BODY_NOT_FOUND = 4101,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_ALREADY_FRIENDS", Value = 4102)]
    MAIL_ALREADY_FRIENDS = 4102,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_SUBJECT_CHARACTER_LIMIT_EXCEEDED", Value = 4103)]
    MAIL_SUBJECT_CHARACTER_LIMIT_EXCEEDED = 4103,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_BODY_CHARACTER_LIMIT_EXCEEDED", Value = 4104)]
    MAIL_BODY_CHARACTER_LIMIT_EXCEEDED = 4104,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_CANNOT_REJECT_OWN_GIFT", Value = 4105)]
    MAIL_CANNOT_REJECT_OWN_GIFT = 4105,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_RECEIVER_NOT_FRIEND", Value = 4106)]
    MAIL_RECEIVER_NOT_FRIEND = 4106,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MAIL_SENDER_ALREADY_CANCELED_REQUEST", Value = 4107)]
    MAIL_SENDER_ALREADY_CANCELED_REQUEST = 4107,

    /// <summary>
    /// Achievement codes 4120-4123 sit between the mail block and the shop block at 4500. Their
    /// numbers match no ErrorCategory member, whose achievement band is 4010.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ACHIEVEMENT_NOT_REACHED", Value = 4120)]
		ACHIEVEMENT_NOT_REACHED = 4120,

		[global::ProtoBuf.ProtoEnum(Name = @"ACHIEVEMENT_RANK_NOT_REACHED", Value = 4121)]
		ACHIEVEMENT_RANK_NOT_REACHED = 4121,

		[global::ProtoBuf.ProtoEnum(Name = @"ACHIEVEMENT_ALREADY_CLAIMED", Value = 4122)]
		ACHIEVEMENT_ALREADY_CLAIMED = 4122,
		
		[global::ProtoBuf.ProtoEnum(Name = @"ACHIEVEMENT_NOT_EXISTING", Value = 4123)]
		ACHIEVEMENT_NOT_EXISTING = 4123,

    /// <summary>
    /// Shop codes 4500-4505 and friend-list codes 4900-4902 are the last in the 4000 range.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"INSUFFICIENT_FUNDS", Value = 4500)]
    INSUFFICIENT_FUNDS = 4500,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SHOP_ITEM_NOT_FOUND", Value = 4501)]
    SHOP_ITEM_NOT_FOUND = 4501,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NO_SHOP_DATA_AVAILABLE", Value = 4502)]
    NO_SHOP_DATA_AVAILABLE = 4502,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NO_ITEM_BUNDLES_AVAILABLE", Value = 4503)]
    NO_ITEM_BUNDLES_AVAILABLE = 4503,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_SHOP_ITEM_ID", Value = 4504)]
    INVALID_SHOP_ITEM_ID = 4504,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SLOTS_AMOUNT_MISMATCH", Value = 4505)]
    SLOTS_AMOUNT_MISMATCH = 4505,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_NOT_FOUND", Value = 4900)]
    FRIEND_NOT_FOUND = 4900,
            
    [global::ProtoBuf.ProtoEnum(Name = @"REACHED_MAX_FRIEND_COUNT", Value = 4901)]
    REACHED_MAX_FRIEND_COUNT = 4901,
            
    [global::ProtoBuf.ProtoEnum(Name = @"OTHER_REACHED_MAX_FRIEND_COUNT", Value = 4902)]
    OTHER_REACHED_MAX_FRIEND_COUNT = 4902,
            
    /// <summary>
    /// HC_SHOP_INVALID_PARAMATERS and HC_SHOP_ERROR have the same numbers as CLIENT_HC_SHOP and
    /// SERVER_HC_SHOP in ErrorCategory. After 5004 the numbers jump to 5008, leaving 5005-5007
    /// unused.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_INVALID_PARAMATERS", Value = 5000)]
    HC_SHOP_INVALID_PARAMATERS = 5000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_ERROR", Value = 5001)]
    HC_SHOP_ERROR = 5001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_ITUNES_CONNECTION_FAILED", Value = 5002)]
    HC_SHOP_ITUNES_CONNECTION_FAILED = 5002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_NOT_SUPPORTED_ON_THIS_PLATFORM", Value = 5003)]
    HC_SHOP_NOT_SUPPORTED_ON_THIS_PLATFORM = 5003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_IAP_DISABLED", Value = 5004)]
    HC_SHOP_IAP_DISABLED = 5004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_CLIENT_INVALID", Value = 5008)]
    HC_SHOP_CLIENT_INVALID = 5008,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_PAYMENT_CANCELLED", Value = 5009)]
    HC_SHOP_PAYMENT_CANCELLED = 5009,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_PAYMENT_INVALID", Value = 5010)]
    HC_SHOP_PAYMENT_INVALID = 5010,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_PAYMENT_NOT_ALLOWED", Value = 5011)]
    HC_SHOP_PAYMENT_NOT_ALLOWED = 5011,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_PRODUCT_UNAVAILABLE", Value = 5012)]
    HC_SHOP_PRODUCT_UNAVAILABLE = 5012,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HC_SHOP_RECEIPT_ERROR", Value = 5013)]
    HC_SHOP_RECEIPT_ERROR = 5013,
            
    /// <summary>
    /// Zero is UnknownCode, so default(ErrorCode) and any unset ErrorCode field mean UnknownCode,
    /// not NoError, which is 9000. A check for success has to compare against the member it means,
    /// not against 0.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"UnknownCode", Value = 0)]
    UnknownCode = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Pending", Value = 1)]
    Pending = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"URIMisformated", Value = 2)]
    URIMisformated = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UnableToRequest", Value = 3)]
    UnableToRequest = 3,
            
    /// <summary>
    /// Values 1000-1020 form one consecutive run with no gaps, so the next member of this group
    /// would be 1021.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"WESCacheEntryNotFound", Value = 1000)]
    WESCacheEntryNotFound = 1000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESConnectFailure", Value = 1001)]
    WESConnectFailure = 1001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESConnectionClosed", Value = 1002)]
    WESConnectionClosed = 1002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESKeepAliveFailure", Value = 1003)]
    WESKeepAliveFailure = 1003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESMessageLengthLimitExceeded", Value = 1004)]
    WESMessageLengthLimitExceeded = 1004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESNameResolutionFailure", Value = 1005)]
    WESNameResolutionFailure = 1005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESPending", Value = 1006)]
    WESPending = 1006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESPipelineFailure", Value = 1007)]
    WESPipelineFailure = 1007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESProtocolError", Value = 1008)]
    WESProtocolError = 1008,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESProxyNameResolutionFailure", Value = 1009)]
    WESProxyNameResolutionFailure = 1009,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESReceiveFailure", Value = 1010)]
    WESReceiveFailure = 1010,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESRequestCanceled", Value = 1011)]
    WESRequestCanceled = 1011,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESRequestProhibitedByCachePolicy", Value = 1012)]
    WESRequestProhibitedByCachePolicy = 1012,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESRequestProhibitedByProxy", Value = 1013)]
    WESRequestProhibitedByProxy = 1013,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESSecureChannelFailure", Value = 1014)]
    WESSecureChannelFailure = 1014,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESSendFailure", Value = 1015)]
    WESSendFailure = 1015,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESServerProtocolViolation", Value = 1016)]
    WESServerProtocolViolation = 1016,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESTimeout", Value = 1017)]
    WESTimeout = 1017,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESTrustFailure", Value = 1018)]
    WESTrustFailure = 1018,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESUnknownError", Value = 1019)]
    WESUnknownError = 1019,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WESSignatureVerificationFailure", Value = 1020)]
    WESSignatureVerificationFailure = 1020,
            
    /// <summary>
    /// Values 2000-2007 form another consecutive run; ACClientOutdated at 3000 stands alone in its
    /// thousand.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"UBISUunsupportedCredentialType", Value = 2000)]
    UBISUunsupportedCredentialType = 2000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISAuthHeaderExpired", Value = 2001)]
    UBISAuthHeaderExpired = 2001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISCredentialsInvalid", Value = 2002)]
    UBISCredentialsInvalid = 2002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISAuthHeaderInvalidOrAbsent", Value = 2003)]
    UBISAuthHeaderInvalidOrAbsent = 2003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISAppIdInvalid", Value = 2004)]
    UBISAppIdInvalid = 2004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISException", Value = 2005)]
    UBISException = 2005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISThrotteled", Value = 2006)]
    UBISThrotteled = 2006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UBISUnknown", Value = 2007)]
    UBISUnknown = 2007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ACClientOutdated", Value = 3000)]
    ACClientOutdated = 3000,
            
    /// <summary>
    /// Codes 6001-6011 are consecutive and line up with ErrorCategory.AcierStartupErrors at 6000.
    /// No ErrorCode member has the number 6000.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"SesssionTimeout", Value = 6001)]
    SesssionTimeout = 6001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SesssionNotOpen", Value = 6002)]
    SesssionNotOpen = 6002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"DiscoveryServiceUnreachable", Value = 6003)]
    DiscoveryServiceUnreachable = 6003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PlayerProfileBroken", Value = 6004)]
    PlayerProfileBroken = 6004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"StartupDataFailed", Value = 6005)]
    StartupDataFailed = 6005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BundleDownloadFailed", Value = 6006)]
    BundleDownloadFailed = 6006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BundleDownloadCRCFailed", Value = 6007)]
    BundleDownloadCRCFailed = 6007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NoNetworkConnection", Value = 6008)]
    NoNetworkConnection = 6008,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NoInternetAccess", Value = 6009)]
    NoInternetAccess = 6009,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughDiskspace", Value = 6010)]
    NotEnoughDiskspace = 6010,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NotEnoughCacheSpace", Value = 6011)]
    NotEnoughCacheSpace = 6011,
            
    /// <summary>
    /// Codes 7001-7004 and 8001-8004 follow the same four-step pattern under the 7000 and 8000
    /// categories. Neither round category number has a code of its own.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"UPLAY_START_FAILED", Value = 7001)]
    UPLAY_START_FAILED = 7001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UPLAY_LOGIN_FAILED", Value = 7002)]
    UPLAY_LOGIN_FAILED = 7002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UPLAY_USER_ALREADY_EXIST", Value = 7003)]
    UPLAY_USER_ALREADY_EXIST = 7003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UPLAY_USER_NOT_FOUND", Value = 7004)]
    UPLAY_USER_NOT_FOUND = 7004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK_START_FAILED", Value = 8001)]
    FACEBOOK_START_FAILED = 8001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK_LOGIN_FAILED", Value = 8002)]
    FACEBOOK_LOGIN_FAILED = 8002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK_USER_ALREADY_EXIST", Value = 8003)]
    FACEBOOK_USER_ALREADY_EXIST = 8003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK_USER_NOT_FOUND", Value = 8004)]
    FACEBOOK_USER_NOT_FOUND = 8004,
            
    /// <summary>
    /// Values 9000-9004 close the enum. NoError lives here rather than at zero, so it has to be set
    /// explicitly. Even 9004 still takes two varint bytes, since any value below 16384 fits in two.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"NoError", Value = 9000)]
    NoError = 9000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"StartWithUnderscore", Value = 9001)]
    StartWithUnderscore = 9001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UnicreateErrorBase", Value = 9002)]
    UnicreateErrorBase = 9002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"EnderrorNotAvailable", Value = 9003)]
    EnderrorNotAvailable = 9003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"StartWithNumber", Value = 9004)]
    StartWithNumber = 9004
  }

  /// <summary>
  /// Tags the kind of value a parameter holds, numbered 1 to 12 with no zero member.
  /// default(ParameterType) therefore holds 0, which matches no named member, and Enum.IsDefined
  /// returns false for it.
  /// </summary>
  [ProtoContract(Name = @"ParameterType")]
  public enum ParameterType
  {
            
    /// <summary>
    /// The tags at 1-4 and Boolean at 9 name primitive kinds. The rest use E-prefixed names as they
    /// stand, each followed by the _ParameterType suffix that keeps member names unique.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"Integer_ParameterType", Value = 1)]
    Integer_ParameterType = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Float_ParameterType", Value = 2)]
    Float_ParameterType = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Double_ParameterType", Value = 3)]
    Double_ParameterType = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"String_ParameterType", Value = 4)]
    String_ParameterType = 4,
            
    /// <summary>
    /// Values run 1 to 12 without a gap, so converting an int to this type lands on a named member
    /// only in that range; 0 or 13 would cast without error but name nothing.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"EAlertLevel_ParameterType", Value = 5)]
    EAlertLevel_ParameterType = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ECompare_ParameterType", Value = 6)]
    ECompare_ParameterType = 6,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ELimitType_ParameterType", Value = 7)]
    ELimitType_ParameterType = 7,
            
    [global::ProtoBuf.ProtoEnum(Name = @"EObjectSubCategory_ParameterType", Value = 8)]
    EObjectSubCategory_ParameterType = 8,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Boolean_ParameterType", Value = 9)]
    Boolean_ParameterType = 9,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ETemplateTargetKind_ParameterType", Value = 10)]
    ETemplateTargetKind_ParameterType = 10,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ENpcInteractionType_ParameterType", Value = 11)]
    ENpcInteractionType_ParameterType = 11,
            
    /// <summary>
    /// Each of the twelve values fits in one varint byte on the wire, and new members would keep
    /// that single-byte size up to 127.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"EMissionAreaType_ParameterType", Value = 12)]
    EMissionAreaType_ParameterType = 12
  }
}
