/*
 * Defines the protobuf-net message contracts for a request/response protocol: a Response envelope,
 * several request and response pairs, a session event record and the ShopBundle shop entry with
 * its nested payout types. Each class maps properties to numbered protobuf fields through
 * ProtoMember, and only those numbers, not the C# names, appear in the binary stream. Scalar and
 * message members keep a backing field whose initializer matches its DefaultValue, so protobuf-net
 * can leave default values out when writing and the initializer restores them when reading. List
 * members are read-only fields behind getter-only properties, so deserialization fills the
 * existing list in place. Every class keeps an extension object that holds any fields with tags it
 * does not declare.
 */
using ProtoBuf; // for [ProtoContract] etc
using System;
using System.Collections.Generic; // for List<T>
using System.ComponentModel;

namespace AcierProtocol
{
    /// <summary>
    /// Envelope sent back for a request: common fields at tags 1 to 5, then one optional
    /// sub-message per operation from tag 100 upward. Nothing here stops several sub-responses from
    /// being set at once. A reader finds out which were sent by checking which properties are
    /// non-null, because protobuf-net leaves a member at its initializer value when its tag is
    /// absent from the input.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "Response")]
    public class Response : IExtensible
    {
        /// <summary>
        /// Parameterless constructor that protobuf-net calls to create the object before it reads
        /// fields from the stream; all starting values come from the field initializers, not from
        /// this body.
        /// </summary>
        public Response()
        {
        }

        /// <summary>
        /// Starts as "" to match DefaultValue(""). If the two differed, a value equal to
        /// DefaultValue would be skipped on write and then read back as the initializer, so the
        /// value would change silently in a round trip.
        /// </summary>
        private string _sessionToken = "";
        /// <summary>
        /// Tag 1 with a length-delimited string gives the key byte (1 &lt;&lt; 3) | 2 = 10, so
        /// "abc" is written as 10, 3 and then three bytes. An empty string equals DefaultValue and
        /// is not written at all. Null is not written either, so the receiver sees "".
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "sessionToken", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sessionToken
        {
            get { return _sessionToken; }
            set { _sessionToken = value; }
        }

        /// <summary>
        /// Null means no error was sent. A non-null Error is written as a nested message under tag
        /// 2 even when all of its own fields are defaults, so its presence alone still reaches the
        /// receiver as a non-null object.
        /// </summary>
        private Error _error = null;
        [ProtoMember(2, IsRequired = false, Name = "error", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Error error
        {
            get { return _error; }
            set { _error = value; }
        }

        /// <summary>
        /// The hash at tag 3 and the full profile at tag 4 are independent members, and nothing in
        /// this class ties them together, so either one can be set without the other.
        /// </summary>
        private string _userProfileHash = "";
        [ProtoMember(3, IsRequired = false, Name = "userProfileHash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userProfileHash
        {
            get { return _userProfileHash; }
            set { _userProfileHash = value; }
        }

        /// <summary>
        /// Null by default, so a response without a profile costs no bytes. A receiver that gets no
        /// tag 4 keeps null and must not assume a profile is present.
        /// </summary>
        private UserProfile _userProfile = null;
        [ProtoMember(4, IsRequired = false, Name = "userProfile", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserProfile userProfile
        {
            get { return _userProfile; }
            set { _userProfile = value; }
        }

        /// <summary>
        /// Last of the common fields. Tags 1 to 15 fit their whole key in one byte, which is why
        /// the members present in most responses sit at these low numbers.
        /// </summary>
        private string _requestToken = "";
        [ProtoMember(5, IsRequired = false, Name = "requestToken", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string requestToken
        {
            get { return _requestToken; }
            set { _requestToken = value; }
        }

        /// <summary>
        /// Operation sub-responses start at tag 100. Tags 16 to 2047 need a two-byte key: for 100
        /// the key is (100 &lt;&lt; 3) | 2 = 802, written as the varint bytes 0xA2 0x06, followed
        /// by the nested message's length and bytes.
        /// </summary>
        private RegisterUserResponse _registerUserResponse = null;
        [ProtoMember(100, IsRequired = false, Name = "registerUserResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RegisterUserResponse registerUserResponse
        {
            get { return _registerUserResponse; }
            set { _registerUserResponse = value; }
        }

        /// <summary>
        /// Tag 101 is not used in this class. A new member needs a number that appears nowhere else
        /// here, because reusing one makes readers decode the same bytes as a different type.
        /// </summary>
        private AuthAccountResponse _authAccountResponse = null;
        [ProtoMember(102, IsRequired = false, Name = "authAccountResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AuthAccountResponse authAccountResponse
        {
            get { return _authAccountResponse; }
            set { _authAccountResponse = value; }
        }

        private GetUserProfileResponse _getUserProfileResponse = null;
        [ProtoMember(103, IsRequired = false, Name = "getUserProfileResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetUserProfileResponse getUserProfileResponse
        {
            get { return _getUserProfileResponse; }
            set { _getUserProfileResponse = value; }
        }

        private IncrementCounterResponse _incrementCounterResponse = null;
        [ProtoMember(104, IsRequired = false, Name = "incrementCounterResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public IncrementCounterResponse incrementCounterResponse
        {
            get { return _incrementCounterResponse; }
            set { _incrementCounterResponse = value; }
        }

        private ModifyProfileNameResponse _modifyProfileNameResponse = null;
        [ProtoMember(105, IsRequired = false, Name = "modifyProfileNameResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ModifyProfileNameResponse modifyProfileNameResponse
        {
            get { return _modifyProfileNameResponse; }
            set { _modifyProfileNameResponse = value; }
        }

        private FBStatusResponse _fbStatusResponse = null;
        [ProtoMember(106, IsRequired = false, Name = "fbStatusResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public FBStatusResponse fbStatusResponse
        {
            get { return _fbStatusResponse; }
            set { _fbStatusResponse = value; }
        }

        private GetServerTimeResponse _getServerTimeResponse = null;
        [ProtoMember(107, IsRequired = false, Name = "getServerTimeResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetServerTimeResponse getServerTimeResponse
        {
            get { return _getServerTimeResponse; }
            set { _getServerTimeResponse = value; }
        }

        /// <summary>
        /// Tag 150 stands apart from the 100 to 107 run. The order of members in the source does
        /// not affect decoding; only each tag number does.
        /// </summary>
        private DiscoveryServiceResponse _discoveryServiceResponse = null;
        [ProtoMember(150, IsRequired = false, Name = "discoveryServiceResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DiscoveryServiceResponse discoveryServiceResponse
        {
            get { return _discoveryServiceResponse; }
            set { _discoveryServiceResponse = value; }
        }

        /// <summary>
        /// From here the tags are laid out in blocks by hundreds (200s, 300s, 400s and up to the
        /// 1300s). A number must be unique within Response, but gaps such as 202 to 299 are simply
        /// unassigned.
        /// </summary>
        private OpenMissionResponse _openMissionResponse = null;
        [ProtoMember(200, IsRequired = false, Name = "openMissionResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OpenMissionResponse openMissionResponse
        {
            get { return _openMissionResponse; }
            set { _openMissionResponse = value; }
        }

        private EndMissionResponse _endMissionResponse = null;
        [ProtoMember(201, IsRequired = false, Name = "endMissionResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public EndMissionResponse endMissionResponse
        {
            get { return _endMissionResponse; }
            set { _endMissionResponse = value; }
        }

        /// <summary>
        /// Item operations use tags 300 to 303. Each sub-response class has its own ProtoContract,
        /// so its inner field numbering is separate from the envelope's numbering.
        /// </summary>
        private EquipItemResponse _equipItemResponse = null;
        [ProtoMember(300, IsRequired = false, Name = "equipItemResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public EquipItemResponse equipItemResponse
        {
            get { return _equipItemResponse; }
            set { _equipItemResponse = value; }
        }

        private DecryptItemResponse _decryptItemResponse = null;
        [ProtoMember(301, IsRequired = false, Name = "decryptItemResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DecryptItemResponse decryptItemResponse
        {
            get { return _decryptItemResponse; }
            set { _decryptItemResponse = value; }
        }

        private UnequipItemResponse _unequipItemResponse = null;
        [ProtoMember(302, IsRequired = false, Name = "unequipItemResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UnequipItemResponse unequipItemResponse
        {
            get { return _unequipItemResponse; }
            set { _unequipItemResponse = value; }
        }

        private SellItemResponse _sellItemResponse = null;
        [ProtoMember(303, IsRequired = false, Name = "sellItemResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SellItemResponse sellItemResponse
        {
            get { return _sellItemResponse; }
            set { _sellItemResponse = value; }
        }

        /// <summary>
        /// Assassin operations use tags 400 to 411, skipping 402. Moving a member to a different
        /// tag breaks every peer that still expects the old number, even though the property name
        /// stays the same.
        /// </summary>
        private CreateAssassinResponse _createAssassinResponse = null;
        [ProtoMember(400, IsRequired = false, Name = "createAssassinResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CreateAssassinResponse createAssassinResponse
        {
            get { return _createAssassinResponse; }
            set { _createAssassinResponse = value; }
        }

        private TrainAssassinResponse _trainAssassinResponse = null;
        [ProtoMember(401, IsRequired = false, Name = "trainAssassinResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TrainAssassinResponse trainAssassinResponse
        {
            get { return _trainAssassinResponse; }
            set { _trainAssassinResponse = value; }
        }

        private ResetSkillTreeResponse _resetSkillTreeResponse = null;
        [ProtoMember(403, IsRequired = false, Name = "resetSkillTreeResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ResetSkillTreeResponse resetSkillTreeResponse
        {
            get { return _resetSkillTreeResponse; }
            set { _resetSkillTreeResponse = value; }
        }

        private SetExtendedClassTypeResponse _setExtendedClassTypeResponse = null;
        [ProtoMember(404, IsRequired = false, Name = "setExtendedClassTypeResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SetExtendedClassTypeResponse setExtendedClassTypeResponse
        {
            get { return _setExtendedClassTypeResponse; }
            set { _setExtendedClassTypeResponse = value; }
        }

        private UpdateSkillWheelResponse _updateSkillWheelResponse = null;
        [ProtoMember(405, IsRequired = false, Name = "updateSkillWheelResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UpdateSkillWheelResponse updateSkillWheelResponse
        {
            get { return _updateSkillWheelResponse; }
            set { _updateSkillWheelResponse = value; }
        }

        private QuickFinishTrainingResponse _quickFinishTrainingResponse = null;
        [ProtoMember(406, IsRequired = false, Name = "quickFinishTrainingResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public QuickFinishTrainingResponse quickFinishTrainingResponse
        {
            get { return _quickFinishTrainingResponse; }
            set { _quickFinishTrainingResponse = value; }
        }

        private AbortTrainingResponse _abortTrainingResponse = null;
        [ProtoMember(407, IsRequired = false, Name = "abortTrainingResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AbortTrainingResponse abortTrainingResponse
        {
            get { return _abortTrainingResponse; }
            set { _abortTrainingResponse = value; }
        }

        private UnlockTierResponse _unlockTierResponse = null;
        [ProtoMember(408, IsRequired = false, Name = "unlockTierResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UnlockTierResponse unlockTierResponse
        {
            get { return _unlockTierResponse; }
            set { _unlockTierResponse = value; }
        }

        private UnlockPassiveSkillResponse _unlockPassiveSkillResponse = null;
        [ProtoMember(409, IsRequired = false, Name = "unlockPassiveSkillResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UnlockPassiveSkillResponse unlockPassiveSkillResponse
        {
            get { return _unlockPassiveSkillResponse; }
            set { _unlockPassiveSkillResponse = value; }
        }

        private RemoveHirelingAndMissionResponse _removeHirelingAndMissionResponse = null;
        [ProtoMember(410, IsRequired = false, Name = "removeHirelingAndMissionResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RemoveHirelingAndMissionResponse removeHirelingAndMissionResponse
        {
            get { return _removeHirelingAndMissionResponse; }
            set { _removeHirelingAndMissionResponse = value; }
        }

        private DeleteAssassinResponse _deleteAssassinResponse = null;
        [ProtoMember(411, IsRequired = false, Name = "deleteAssassinResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DeleteAssassinResponse deleteAssassinResponse
        {
            get { return _deleteAssassinResponse; }
            set { _deleteAssassinResponse = value; }
        }

        /// <summary>
        /// Tags 500 and 501 are followed directly by 603 in this class. Like every sub-response
        /// here, this one is null unless the sender sets it.
        /// </summary>
        private CheatResponse _cheatResponse = null;
        [ProtoMember(500, IsRequired = false, Name = "cheatResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CheatResponse cheatResponse
        {
            get { return _cheatResponse; }
            set { _cheatResponse = value; }
        }

        private UpdateStaticsResponse _updateStaticsResponse = null;
        [ProtoMember(501, IsRequired = false, Name = "updateStaticsResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UpdateStaticsResponse updateStaticsResponse
        {
            get { return _updateStaticsResponse; }
            set { _updateStaticsResponse = value; }
        }

        private GetStaticsResponse _getStaticsResponse = null;
        [ProtoMember(603, IsRequired = false, Name = "getStaticsResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetStaticsResponse getStaticsResponse
        {
            get { return _getStaticsResponse; }
            set { _getStaticsResponse = value; }
        }

        /// <summary>
        /// Tag 700 holds the response to a version check. When it is null, a receiver cannot tell a
        /// skipped check from one that was never sent.
        /// </summary>
        private CheckVersionResponse _checkVersionResponse = null;
        [ProtoMember(700, IsRequired = false, Name = "checkVersionResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CheckVersionResponse checkVersionResponse
        {
            get { return _checkVersionResponse; }
            set { _checkVersionResponse = value; }
        }

        /// <summary>
        /// Purchase-related sub-responses sit at 800, 802 and 900 to 902. Each one is an
        /// independent optional member, so a response can carry any combination of them.
        /// </summary>
        private GetProductIdentifierResponse _getProductIdentifierResponse = null;
        [ProtoMember(800, IsRequired = false, Name = "getProductIdentifierResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetProductIdentifierResponse getProductIdentifierResponse
        {
            get { return _getProductIdentifierResponse; }
            set { _getProductIdentifierResponse = value; }
        }

        private VerifyReceiptResponse _verifyReceiptResponse = null;
        [ProtoMember(802, IsRequired = false, Name = "verifyReceiptResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public VerifyReceiptResponse verifyReceiptResponse
        {
            get { return _verifyReceiptResponse; }
            set { _verifyReceiptResponse = value; }
        }

        private PurchaseInGameItemResponse _purchaseInGameItemResponse = null;
        [ProtoMember(900, IsRequired = false, Name = "purchaseInGameItemResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PurchaseInGameItemResponse purchaseInGameItemResponse
        {
            get { return _purchaseInGameItemResponse; }
            set { _purchaseInGameItemResponse = value; }
        }

        private PurchaseAssassinSlotResponse _purchaseAssassinSlotResponse = null;
        [ProtoMember(901, IsRequired = false, Name = "purchaseAssassinSlotResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PurchaseAssassinSlotResponse purchaseAssassinSlotResponse
        {
            get { return _purchaseAssassinSlotResponse; }
            set { _purchaseAssassinSlotResponse = value; }
        }

        private PurchaseInventorySlotResponse _purchaseInventorySlotResponse = null;
        [ProtoMember(902, IsRequired = false, Name = "purchaseInventorySlotResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PurchaseInventorySlotResponse purchaseInventorySlotResponse
        {
            get { return _purchaseInventorySlotResponse; }
            set { _purchaseInventorySlotResponse = value; }
        }

        /// <summary>
        /// Tag 1000 gives the key (1000 &lt;&lt; 3) | 2 = 8002, which still fits in two varint
        /// bytes (0xC2 0x3E) because it is below 16384. Tags from 2048 upward would need a
        /// three-byte key.
        /// </summary>
        private GetMailHeadersResponse _getMailHeadersResponse = null;
        [ProtoMember(1000, IsRequired = false, Name = "getMailHeadersResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetMailHeadersResponse getMailHeadersResponse
        {
            get { return _getMailHeadersResponse; }
            set { _getMailHeadersResponse = value; }
        }

        private GetMailBodyResponse _getMailBodyResponse = null;
        [ProtoMember(1001, IsRequired = false, Name = "getMailBodyResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetMailBodyResponse getMailBodyResponse
        {
            get { return _getMailBodyResponse; }
            set { _getMailBodyResponse = value; }
        }

        private ProcessMailFriendResponse _processMailFriendResponse = null;
        [ProtoMember(1002, IsRequired = false, Name = "processMailFriendResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProcessMailFriendResponse processMailFriendResponse
        {
            get { return _processMailFriendResponse; }
            set { _processMailFriendResponse = value; }
        }

        private ProcessMailGiftResponse _processMailGiftResponse = null;
        [ProtoMember(1003, IsRequired = false, Name = "processMailGiftResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProcessMailGiftResponse processMailGiftResponse
        {
            get { return _processMailGiftResponse; }
            set { _processMailGiftResponse = value; }
        }

        private SendMailResponse _sendMailResponse = null;
        [ProtoMember(1004, IsRequired = false, Name = "sendMailResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SendMailResponse sendMailResponse
        {
            get { return _sendMailResponse; }
            set { _sendMailResponse = value; }
        }

        private DeleteMailsResponse _deleteMailsResponse = null;
        [ProtoMember(1005, IsRequired = false, Name = "deleteMailsResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DeleteMailsResponse deleteMailsResponse
        {
            get { return _deleteMailsResponse; }
            set { _deleteMailsResponse = value; }
        }

        private SendFriendRequestResponse _sendFriendRequestResponse = null;
        [ProtoMember(1006, IsRequired = false, Name = "sendFriendRequestResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SendFriendRequestResponse sendFriendRequestResponse
        {
            get { return _sendFriendRequestResponse; }
            set { _sendFriendRequestResponse = value; }
        }

        /// <summary>
        /// Friend list operations use tags 1100 and 1101, apart from the mail block at 1000 to
        /// 1006, which also carries the friend-request response at 1006.
        /// </summary>
        private GetMyFriendsResponse _getMyFriendsResponse = null;
        [ProtoMember(1100, IsRequired = false, Name = "getMyFriendsResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetMyFriendsResponse getMyFriendsResponse
        {
            get { return _getMyFriendsResponse; }
            set { _getMyFriendsResponse = value; }
        }

        private RemoveFriendResponse _removeFriendResponse = null;
        [ProtoMember(1101, IsRequired = false, Name = "removeFriendResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RemoveFriendResponse removeFriendResponse
        {
            get { return _removeFriendResponse; }
            set { _removeFriendResponse = value; }
        }

        private GetTwitterTimelineResponse _getTwitterTimelineResponse = null;
        [ProtoMember(1200, IsRequired = false, Name = "getTwitterTimelineResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GetTwitterTimelineResponse getTwitterTimelineResponse
        {
            get { return _getTwitterTimelineResponse; }
            set { _getTwitterTimelineResponse = value; }
        }

        /// <summary>
        /// The final two operation members, at 1300 and 1301. Any member added after them can take
        /// any unused number; it does not have to be higher.
        /// </summary>
        private ReadAchievementResponse _readAchievementResponse = null;
        [ProtoMember(1300, IsRequired = false, Name = "readAchievementResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ReadAchievementResponse readAchievementResponse
        {
            get { return _readAchievementResponse; }
            set { _readAchievementResponse = value; }
        }

        private ClaimAchievementResponse _claimAchievementResponse = null;
        [ProtoMember(1301, IsRequired = false, Name = "claimAchievementResponse", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ClaimAchievementResponse claimAchievementResponse
        {
            get { return _claimAchievementResponse; }
            set { _claimAchievementResponse = value; }
        }

        /// <summary>
        /// Holds the fields whose tags this class does not declare. protobuf-net stores them here
        /// while reading and writes them back out when the same object is serialized again, so
        /// fields from a newer contract pass through instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the store can only be reached through an
        /// IExtensible reference. Extensible.GetExtensionObject takes the field by ref so it can
        /// create and assign the store on first use when createIfMissing is true. When
        /// createIfMissing is false and no store exists yet, it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Asks to sell a single item identified only by the string in tag 1. An empty itemId is not
    /// written, so on the wire it cannot be told apart from a request with no itemId at all.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SellItemRequest")]
    public class SellItemRequest : IExtensible
    {
        public SellItemRequest()
        {
        }

        private string _itemId = "";
        [ProtoMember(1, IsRequired = false, Name = "itemId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has no fields. It carries meaning only by being non-null in Response.sellItemResponse, where
    /// it is written as tag 303 with length 0 and read back as a fresh instance.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SellItemResponse")]
    public class SellItemResponse : IExtensible
    {
        public SellItemResponse()
        {
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Names the target of a friend request by the string in userIdHash at tag 1. This class does
    /// no check on the form of that string.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SendFriendRequestRequest")]
    public class SendFriendRequestRequest : IExtensible
    {
        public SendFriendRequestRequest()
        {
        }

        private string _userIdHash = "";
        [ProtoMember(1, IsRequired = false, Name = "userIdHash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userIdHash
        {
            get { return _userIdHash; }
            set { _userIdHash = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Another response with no fields: the server signals that it handled the request by setting
    /// this object in the envelope's tag 1006 and leaving it empty.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SendFriendRequestResponse")]
    public class SendFriendRequestResponse : IExtensible
    {
        public SendFriendRequestResponse()
        {
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Sends mail to one receiver through three strings at tags 1 to 3, each defaulting to "" and
    /// omitted when empty. Each string is prefixed with its byte length as a varint, so a 200-byte
    /// body gets a two-byte length.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SendMailRequest")]
    public class SendMailRequest : IExtensible
    {
        public SendMailRequest()
        {
        }

        /// <summary>
        /// Nothing here checks that receiverId is non-empty. An empty value is simply not written,
        /// and the receiver reads "".
        /// </summary>
        private string _receiverId = "";
        [ProtoMember(1, IsRequired = false, Name = "receiverId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string receiverId
        {
            get { return _receiverId; }
            set { _receiverId = value; }
        }

        private string _subject = "";
        [ProtoMember(2, IsRequired = false, Name = "subject", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        private string _body = "";
        [ProtoMember(3, IsRequired = false, Name = "body", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string body
        {
            get { return _body; }
            set { _body = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Empty acknowledgement placed at tag 1004 of Response; the outcome details, if any, would
    /// have to arrive through the envelope's error field.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SendMailResponse")]
    public class SendMailResponse : IExtensible
    {
        public SendMailResponse()
        {
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Records a session open or close event as a free-form type string plus a timestamp. This
    /// class fixes neither the set of type values nor the unit of the timestamp.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SessionOpenCloseInfo")]
    public class SessionOpenCloseInfo : IExtensible
    {
        public SessionOpenCloseInfo()
        {
        }

        private string _type = "";
        [ProtoMember(1, IsRequired = false, Name = "type", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Starts at 0L to match DefaultValue(0L), so a zero timestamp is not written and reads
        /// back as 0.
        /// </summary>
        private long _timestamp = 0L;
        /// <summary>
        /// TwosComplement makes this a plain varint with key byte (2 &lt;&lt; 3) | 0 = 16. Positive
        /// values stay short, for example 1,000,000 takes three bytes, but any negative value takes
        /// ten bytes because its sign bits fill all 64 bits.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an assassin id with the extended class type to set for it. This is the only message in
    /// this file that marks a member as required.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SetExtendedClassTypeRequest")]
    public class SetExtendedClassTypeRequest : IExtensible
    {
        public SetExtendedClassTypeRequest()
        {
        }

        /// <summary>
        /// Has no initializer and no DefaultValue, so it starts as null, unlike the other strings
        /// in this file, which start as "".
        /// </summary>
        private string _assassinId;
        /// <summary>
        /// IsRequired = true tells protobuf-net to write this field without comparing it to a
        /// default, so an empty string is still sent, where an optional string member would skip
        /// it.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "assassinId", DataFormat = DataFormat.Default)]
        public string assassinId
        {
            get { return _assassinId; }
            set { _assassinId = value; }
        }

        /// <summary>
        /// Starts at None to match the attribute, so a request for None sends only assassinId, and
        /// the receiver gets None back from the initializer.
        /// </summary>
        private Assassin.EClassTypeId _extendedClassType = Assassin.EClassTypeId.None;
        /// <summary>
        /// An enum with TwosComplement goes out as the varint of its numeric value. Renumbering the
        /// members of EClassTypeId therefore changes what already-encoded values mean.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "extendedClassType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(Assassin.EClassTypeId.None)]
        public Assassin.EClassTypeId extendedClassType
        {
            get { return _extendedClassType; }
            set { _extendedClassType = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Empty reply placed at tag 404 of Response; receiving a non-null instance is the whole
    /// message.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SetExtendedClassTypeResponse")]
    public class SetExtendedClassTypeResponse : IExtensible
    {
        public SetExtendedClassTypeResponse()
        {
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Describes one shop entry: its id, its cost, what the buyer receives, an item definition
    /// guid, localized name and description keys, an enabled flag, a category, a sort position and
    /// per-platform product infos. Its tags run from 1 to 10, and tag 7 belongs to the list
    /// declared after the others.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "ShopBundle")]
    public class ShopBundle : IExtensible
    {
        public ShopBundle()
        {
        }

        private string _id = "";
        [ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Holds the price as a Resources message. Null writes no costs field, and the receiver
        /// keeps null, so a missing cost reads back as null rather than as zero amounts.
        /// </summary>
        private Resources _costs = null;
        [ProtoMember(2, IsRequired = false, Name = "costs", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Resources costs
        {
            get { return _costs; }
            set { _costs = value; }
        }

        /// <summary>
        /// The type ShopBundle.Payout is the nested class below, while this lowercase property
        /// holds the instance. Null means no payout is sent.
        /// </summary>
        private ShopBundle.Payout _payout = null;
        [ProtoMember(3, IsRequired = false, Name = "payout", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ShopBundle.Payout payout
        {
            get { return _payout; }
            set { _payout = value; }
        }

        /// <summary>
        /// Kept as a plain string, so this class does not check its format; an empty value is
        /// omitted on the wire.
        /// </summary>
        private string _itemDefGuid = "";
        [ProtoMember(4, IsRequired = false, Name = "itemDefGuid", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string itemDefGuid
        {
            get { return _itemDefGuid; }
            set { _itemDefGuid = value; }
        }

        /// <summary>
        /// The name and description keys are separate nested messages at tags 5 and 6, and either
        /// may be null on its own.
        /// </summary>
        private LangKey _nameLangKey = null;
        [ProtoMember(5, IsRequired = false, Name = "nameLangKey", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public LangKey nameLangKey
        {
            get { return _nameLangKey; }
            set { _nameLangKey = value; }
        }

        private LangKey _descLangKey = null;
        [ProtoMember(6, IsRequired = false, Name = "descLangKey", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public LangKey descLangKey
        {
            get { return _descLangKey; }
            set { _descLangKey = value; }
        }

        /// <summary>
        /// Defaults to false, so a disabled bundle writes no enabled field, and a reader that finds
        /// none treats the bundle as disabled.
        /// </summary>
        private bool _enabled = false;
        [ProtoMember(8, IsRequired = false, Name = "enabled", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// A category equal to Shopcat_HcPackage is omitted, and a reader without the field gets
        /// Shopcat_HcPackage from the initializer. Changing the initializer or the attribute on its
        /// own would move such bundles to another category after a round trip.
        /// </summary>
        private EShopCategory _category = EShopCategory.Shopcat_HcPackage;
        [ProtoMember(9, IsRequired = false, Name = "category", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(EShopCategory.Shopcat_HcPackage)]
        public EShopCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// An unsigned sort position written as a plain varint, so 300 takes two bytes. When the
        /// field is absent, the reader keeps the initializer's 0.
        /// </summary>
        private uint _position = 0;
        [ProtoMember(10, IsRequired = false, Name = "position", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Repeated field at tag 7. The readonly field and getter-only property keep this list
        /// instance from ever being replaced, so protobuf-net adds decoded elements to it. Reading
        /// into an object that already has entries appends to them, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<ProductInfo> _productInfos = new List<ProductInfo>();
        /// <summary>The in-app product of this bundle on each store platform.</summary>
        [ProtoMember(7, Name = "productInfos", DataFormat = DataFormat.Default)]
        public List<ProductInfo> _ProductInfoList
        {
            get { return _productInfos; }
        }

        /// <summary>
        /// Picks a module by id together with the quality it should have; it is used only as an
        /// element of Payout.modules.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = "ModuleSelection")]
        public class ModuleSelection : IExtensible
        {
            public ModuleSelection()
            {
            }

            private string _moduleId = "";
            [ProtoMember(1, IsRequired = false, Name = "moduleId", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string moduleId
            {
                get { return _moduleId; }
                set { _moduleId = value; }
            }

            /// <summary>
            /// Starts at Mundane to match the attribute, so a Mundane selection sends only its
            /// moduleId, and the receiver restores Mundane from the initializer.
            /// </summary>
            private Item.EItemQuality _quality = Item.EItemQuality.Mundane;
            [ProtoMember(2, IsRequired = false, Name = "quality", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(Item.EItemQuality.Mundane)]
            public Item.EItemQuality quality
            {
                get { return _quality; }
                set { _quality = value; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// What a purchase of the bundle grants: resources, premium time, module selections and
        /// item templates, each optional or possibly empty.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = "Payout")]
        public class Payout : IExtensible
        {
            public Payout()
            {
            }

            /// <summary>
            /// Uses the same Resources type as ShopBundle.costs, here for the amounts granted
            /// rather than the amounts charged.
            /// </summary>
            private Resources _resources = null;
            [ProtoMember(1, IsRequired = false, Name = "resources", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public Resources resources
            {
                get { return _resources; }
                set { _resources = value; }
            }

            /// <summary>
            /// Signed varint with a default of 0, which is not written. The unit is not stated in
            /// this class, and a negative value would take ten bytes.
            /// </summary>
            private int _premiumTime = 0;
            [ProtoMember(2, IsRequired = false, Name = "premiumTime", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0)]
            public int premiumTime
            {
                get { return _premiumTime; }
                set { _premiumTime = value; }
            }

            /// <summary>
            /// Each ModuleSelection is written as its own tag 3 entry. Deserialization appends to
            /// this list, so its order follows the order of the entries in the stream.
            /// </summary>
            private readonly List<ShopBundle.ModuleSelection> _modules = new List<ShopBundle.ModuleSelection>();
            [ProtoMember(3, Name = "modules", DataFormat = DataFormat.Default)]
            public List<ShopBundle.ModuleSelection> modules
            {
                get { return _modules; }
            }

            /// <summary>
            /// Item templates travel in full inside the payout, each as a separate tag 4 entry, and
            /// are appended on read in the same way as modules.
            /// </summary>
            private readonly List<ItemMasterTable.ItemTemplateTable.ItemTemplate> _items = new List<ItemMasterTable.ItemTemplateTable.ItemTemplate>();
            [ProtoMember(4, Name = "items", DataFormat = DataFormat.Default)]
            public List<ItemMasterTable.ItemTemplateTable.ItemTemplate> items
            {
                get { return _items; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// ShopBundle's own store for unknown fields, separate from the stores in ModuleSelection
        /// and Payout. Each message level keeps the unknown fields found at that level.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
