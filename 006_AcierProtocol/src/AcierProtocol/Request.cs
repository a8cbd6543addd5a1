/*
 * Defines the protobuf-net contract for a request envelope. It has three header strings at tags 1
 * to 3, then one optional nested-message slot per operation, each at its own fixed tag from 100 to
 * 1301. The serializer writes every non-null slot and skips the rest. A sender fills the headers
 * and the sub-requests it needs before serializing, and a reader checks which slots came back
 * non-null. Nothing in the class limits how many slots are set at once. Fields the class does not
 * declare are kept in the extension object, so they survive a read followed by a write.
 */
using System;
using ProtoBuf;

namespace AcierProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Request")]
  public partial class Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the object through this parameterless constructor before applying the
    /// fields it reads. Any tag missing from the bytes therefore keeps its initializer value, which
    /// is null for every member here.
    /// </summary>
    public Request() {}
    
    /// <summary>
    /// Starts null, although the declared default below is the empty string. Both null and "" are
    /// left off the wire, so a reader receiving either sees null, not "".
    /// </summary>
    private string _sessionToken = default(string);
    /// <summary>
    /// Tag 1 with wire type 2 (length-delimited) gives key (1 &lt;&lt; 3) | 2 = 10, which is one
    /// byte. Tags 1 to 15 all fit a one-byte key, so each of the three header strings costs a
    /// single key byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sessionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sessionToken
    {
      get { return _sessionToken; }
      set { _sessionToken = value; }
    }
    /// <summary>
    /// Follows the same default rule as tag 1: an empty value is treated as unset. Code that reads
    /// this after deserializing must accept null.
    /// </summary>
    private string _userProfileHash = default(string);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"userProfileHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userProfileHash
    {
      get { return _userProfileHash; }
      set { _userProfileHash = value; }
    }
    private string _requestToken = default(string);
    /// <summary>
    /// Tag 3 has key (3 &lt;&lt; 3) | 2 = 26. It is the last header field, and this class declares
    /// nothing at tags 4 to 99.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"requestToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string requestToken
    {
      get { return _requestToken; }
      set { _requestToken = value; }
    }
    /// <summary>
    /// From here on, each operation slot is a nested message. Null means the slot is not sent. An
    /// instance with no fields set is still written as a key plus a zero length, so the reader gets
    /// a non-null, empty object.
    /// </summary>
    private AcierProtocol.RegisterUserRequest _registerUserRequest = default(AcierProtocol.RegisterUserRequest);
    /// <summary>
    /// Tag 100 with wire type 2 gives key (100 &lt;&lt; 3) | 2 = 802, which takes two varint bytes.
    /// Every tag from 16 up to 2047 costs two key bytes, so every slot in this class does.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"registerUserRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.RegisterUserRequest))]
    public AcierProtocol.RegisterUserRequest registerUserRequest
    {
      get { return _registerUserRequest; }
      set { _registerUserRequest = value; }
    }
    /// <summary>
    /// Tag 101 is not declared by this class. A value arriving with that number lands in the
    /// extension object rather than in any property.
    /// </summary>
    private AcierProtocol.AuthAccountRequest _authAccountRequest = default(AcierProtocol.AuthAccountRequest);
    /// <summary>
    /// DataFormat.Default on a nested message means a length-prefixed body: the key, a varint byte
    /// count, then the sub-request's own fields. A reader can therefore skip a slot it does not
    /// know by its length.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name=@"authAccountRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.AuthAccountRequest))]
    public AcierProtocol.AuthAccountRequest authAccountRequest
    {
      get { return _authAccountRequest; }
      set { _authAccountRequest = value; }
    }
    /// <summary>
    /// The wire carries only the number, not the property name. Renaming a property keeps old bytes
    /// readable, while changing its tag number breaks reading of bytes written with the old one.
    /// </summary>
    private AcierProtocol.GetUserProfileRequest _getUserProfileRequest = default(AcierProtocol.GetUserProfileRequest);
    [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name=@"getUserProfileRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetUserProfileRequest))]
    public AcierProtocol.GetUserProfileRequest getUserProfileRequest
    {
      get { return _getUserProfileRequest; }
      set { _getUserProfileRequest = value; }
    }
    /// <summary>
    /// Setting this slot does not clear any other. If a sender fills two slots, both are serialized
    /// and both come back non-null.
    /// </summary>
    private AcierProtocol.IncrementCounterRequest _incrementCounterRequest = default(AcierProtocol.IncrementCounterRequest);
    [global::ProtoBuf.ProtoMemberAttribute(104, IsRequired = false, Name=@"incrementCounterRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.IncrementCounterRequest))]
    public AcierProtocol.IncrementCounterRequest incrementCounterRequest
    {
      get { return _incrementCounterRequest; }
      set { _incrementCounterRequest = value; }
    }
    private AcierProtocol.ModifyProfileNameRequest _modifyProfileNameRequest = default(AcierProtocol.ModifyProfileNameRequest);
    /// <summary>
    /// If the same tag appears twice in the input, protobuf-net merges the second body into the
    /// object built from the first rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(105, IsRequired = false, Name=@"modifyProfileNameRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.ModifyProfileNameRequest))]
    public AcierProtocol.ModifyProfileNameRequest modifyProfileNameRequest
    {
      get { return _modifyProfileNameRequest; }
      set { _modifyProfileNameRequest = value; }
    }
    private AcierProtocol.FBStatusRequest _fbStatusRequest = default(AcierProtocol.FBStatusRequest);
    [global::ProtoBuf.ProtoMemberAttribute(106, IsRequired = false, Name=@"fbStatusRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.FBStatusRequest))]
    public AcierProtocol.FBStatusRequest fbStatusRequest
    {
      get { return _fbStatusRequest; }
      set { _fbStatusRequest = value; }
    }
    /// <summary>
    /// Tag 107 closes the band that starts at 100. Tag 101 is the only number in that band this
    /// class leaves free.
    /// </summary>
    private AcierProtocol.GetServerTimeRequest _getServerTimeRequest = default(AcierProtocol.GetServerTimeRequest);
    [global::ProtoBuf.ProtoMemberAttribute(107, IsRequired = false, Name=@"getServerTimeRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetServerTimeRequest))]
    public AcierProtocol.GetServerTimeRequest getServerTimeRequest
    {
      get { return _getServerTimeRequest; }
      set { _getServerTimeRequest = value; }
    }
    private AcierProtocol.DiscoveryServiceRequest _discoveryServiceRequest = default(AcierProtocol.DiscoveryServiceRequest);
    /// <summary>
    /// Tag 150 stands alone between the 100s and the 200s; the next declared tag is 200.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(150, IsRequired = false, Name=@"discoveryServiceRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.DiscoveryServiceRequest))]
    public AcierProtocol.DiscoveryServiceRequest discoveryServiceRequest
    {
      get { return _discoveryServiceRequest; }
      set { _discoveryServiceRequest = value; }
    }
    private AcierProtocol.OpenMissionRequest _openMissionRequest = default(AcierProtocol.OpenMissionRequest);
    /// <summary>
    /// Tag 200 gives key (200 &lt;&lt; 3) | 2 = 1602, still two bytes. Tags 200 and 201 form the
    /// next band.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(200, IsRequired = false, Name=@"openMissionRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.OpenMissionRequest))]
    public AcierProtocol.OpenMissionRequest openMissionRequest
    {
      get { return _openMissionRequest; }
      set { _openMissionRequest = value; }
    }
    private AcierProtocol.EndMissionRequest _endMissionRequest = default(AcierProtocol.EndMissionRequest);
    [global::ProtoBuf.ProtoMemberAttribute(201, IsRequired = false, Name=@"endMissionRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.EndMissionRequest))]
    public AcierProtocol.EndMissionRequest endMissionRequest
    {
      get { return _endMissionRequest; }
      set { _endMissionRequest = value; }
    }
    private AcierProtocol.EquipItemRequest _equipItemRequest = default(AcierProtocol.EquipItemRequest);
    /// <summary>
    /// Tags 300 to 303 form a contiguous band with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(300, IsRequired = false, Name=@"equipItemRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.EquipItemRequest))]
    public AcierProtocol.EquipItemRequest equipItemRequest
    {
      get { return _equipItemRequest; }
      set { _equipItemRequest = value; }
    }
    private AcierProtocol.DecryptItemRequest _decryptItemRequest = default(AcierProtocol.DecryptItemRequest);
    [global::ProtoBuf.ProtoMemberAttribute(301, IsRequired = false, Name=@"decryptItemRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.DecryptItemRequest))]
    public AcierProtocol.DecryptItemRequest decryptItemRequest
    {
      get { return _decryptItemRequest; }
      set { _decryptItemRequest = value; }
    }
    private AcierProtocol.UnequipItemRequest _unequipItemRequest = default(AcierProtocol.UnequipItemRequest);
    [global::ProtoBuf.ProtoMemberAttribute(302, IsRequired = false, Name=@"unequipItemRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.UnequipItemRequest))]
    public AcierProtocol.UnequipItemRequest unequipItemRequest
    {
      get { return _unequipItemRequest; }
      set { _unequipItemRequest = value; }
    }
    private AcierProtocol.SellItemRequest _sellItemRequest = default(AcierProtocol.SellItemRequest);
    [global::ProtoBuf.ProtoMemberAttribute(303, IsRequired = false, Name=@"sellItemRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.SellItemRequest))]
    public AcierProtocol.SellItemRequest sellItemRequest
    {
      get { return _sellItemRequest; }
      set { _sellItemRequest = value; }
    }
    private AcierProtocol.CreateAssassinRequest _createAssassinRequest = default(AcierProtocol.CreateAssassinRequest);
    /// <summary>
    /// The 400 band runs 400, 401, then 403 to 411. A field sent with tag 402 goes to the extension
    /// object, like tag 101.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(400, IsRequired = false, Name=@"createAssassinRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.CreateAssassinRequest))]
    public AcierProtocol.CreateAssassinRequest createAssassinRequest
    {
      get { return _createAssassinRequest; }
      set { _createAssassinRequest = value; }
    }
    private AcierProtocol.TrainAssassinRequest _trainAssassinRequest = default(AcierProtocol.TrainAssassinRequest);
    [global::ProtoBuf.ProtoMemberAttribute(401, IsRequired = false, Name=@"trainAssassinRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.TrainAssassinRequest))]
    public AcierProtocol.TrainAssassinRequest trainAssassinRequest
    {
      get { return _trainAssassinRequest; }
      set { _trainAssassinRequest = value; }
    }
    private AcierProtocol.ResetSkillTreeRequest _resetSkillTreeRequest = default(AcierProtocol.ResetSkillTreeRequest);
    /// <summary>
    /// Declared at 403, directly after 401 in this class. Moving it to the free 402 would make
    /// existing bytes decode into a different slot or into extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(403, IsRequired = false, Name=@"resetSkillTreeRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.ResetSkillTreeRequest))]
    public AcierProtocol.ResetSkillTreeRequest resetSkillTreeRequest
    {
      get { return _resetSkillTreeRequest; }
      set { _resetSkillTreeRequest = value; }
    }
    private AcierProtocol.SetExtendedClassTypeRequest _setExtendedClassTypeRequest = default(AcierProtocol.SetExtendedClassTypeRequest);
    [global::ProtoBuf.ProtoMemberAttribute(404, IsRequired = false, Name=@"setExtendedClassTypeRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.SetExtendedClassTypeRequest))]
    public AcierProtocol.SetExtendedClassTypeRequest setExtendedClassTypeRequest
    {
      get { return _setExtendedClassTypeRequest; }
      set { _setExtendedClassTypeRequest = value; }
    }
    private AcierProtocol.UpdateSkillWheelRequest _updateSkillWheelRequest = default(AcierProtocol.UpdateSkillWheelRequest);
    [global::ProtoBuf.ProtoMemberAttribute(405, IsRequired = false, Name=@"updateSkillWheelRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.UpdateSkillWheelRequest))]
    public AcierProtocol.UpdateSkillWheelRequest updateSkillWheelRequest
    {
      get { return _updateSkillWheelRequest; }
      set { _updateSkillWheelRequest = value; }
    }
    private AcierProtocol.QuickFinishTrainingRequest _quickFinishTrainingRequest = default(AcierProtocol.QuickFinishTrainingRequest);
    [global::ProtoBuf.ProtoMemberAttribute(406, IsRequired = false, Name=@"quickFinishTrainingRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.QuickFinishTrainingRequest))]
    public AcierProtocol.QuickFinishTrainingRequest quickFinishTrainingRequest
    {
      get { return _quickFinishTrainingRequest; }
      set { _quickFinishTrainingRequest = value; }
    }
    private AcierProtocol.AbortTrainingRequest _abortTrainingRequest = default(AcierProtocol.AbortTrainingRequest);
    [global::ProtoBuf.ProtoMemberAttribute(407, IsRequired = false, Name=@"abortTrainingRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.AbortTrainingRequest))]
    public AcierProtocol.AbortTrainingRequest abortTrainingRequest
    {
      get { return _abortTrainingRequest; }
      set { _abortTrainingRequest = value; }
    }
    private AcierProtocol.UnlockTierRequest _unlockTierRequest = default(AcierProtocol.UnlockTierRequest);
    [global::ProtoBuf.ProtoMemberAttribute(408, IsRequired = false, Name=@"unlockTierRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.UnlockTierRequest))]
    public AcierProtocol.UnlockTierRequest unlockTierRequest
    {
      get { return _unlockTierRequest; }
      set { _unlockTierRequest = value; }
    }
    private AcierProtocol.UnlockPassiveSkillRequest _unlockPassiveSkillRequest = default(AcierProtocol.UnlockPassiveSkillRequest);
    [global::ProtoBuf.ProtoMemberAttribute(409, IsRequired = false, Name=@"unlockPassiveSkillRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.UnlockPassiveSkillRequest))]
    public AcierProtocol.UnlockPassiveSkillRequest unlockPassiveSkillRequest
    {
      get { return _unlockPassiveSkillRequest; }
      set { _unlockPassiveSkillRequest = value; }
    }
    private AcierProtocol.RemoveHirelingAndMissionRequest _removeHirelingAndMissionRequest = default(AcierProtocol.RemoveHirelingAndMissionRequest);
    [global::ProtoBuf.ProtoMemberAttribute(410, IsRequired = false, Name=@"removeHirelingAndMissionRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.RemoveHirelingAndMissionRequest))]
    public AcierProtocol.RemoveHirelingAndMissionRequest removeHirelingAndMissionRequest
    {
      get { return _removeHirelingAndMissionRequest; }
      set { _removeHirelingAndMissionRequest = value; }
    }
    private AcierProtocol.DeleteAssassinRequest _deleteAssassinRequest = default(AcierProtocol.DeleteAssassinRequest);
    /// <summary>
    /// Tag 411 is the highest number in the 400 band.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(411, IsRequired = false, Name=@"deleteAssassinRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.DeleteAssassinRequest))]
    public AcierProtocol.DeleteAssassinRequest deleteAssassinRequest
    {
      get { return _deleteAssassinRequest; }
      set { _deleteAssassinRequest = value; }
    }
    private AcierProtocol.CheatRequest _cheatRequest = default(AcierProtocol.CheatRequest);
    /// <summary>
    /// Tags 500 and 501 form their own band.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(500, IsRequired = false, Name=@"cheatRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.CheatRequest))]
    public AcierProtocol.CheatRequest cheatRequest
    {
      get { return _cheatRequest; }
      set { _cheatRequest = value; }
    }
    private AcierProtocol.UpdateStaticsRequest _updateStaticsRequest = default(AcierProtocol.UpdateStaticsRequest);
    [global::ProtoBuf.ProtoMemberAttribute(501, IsRequired = false, Name=@"updateStaticsRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.UpdateStaticsRequest))]
    public AcierProtocol.UpdateStaticsRequest updateStaticsRequest
    {
      get { return _updateStaticsRequest; }
      set { _updateStaticsRequest = value; }
    }
    private AcierProtocol.GetStaticsRequest _getStaticsRequest = default(AcierProtocol.GetStaticsRequest);
    /// <summary>
    /// Tag 603 sits apart from 500 and 501. Nothing at 600 to 602 is declared here, so those
    /// numbers also fall to the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(603, IsRequired = false, Name=@"getStaticsRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetStaticsRequest))]
    public AcierProtocol.GetStaticsRequest getStaticsRequest
    {
      get { return _getStaticsRequest; }
      set { _getStaticsRequest = value; }
    }
    private AcierProtocol.CheckVersionRequest _checkVersionRequest = default(AcierProtocol.CheckVersionRequest);
    /// <summary>
    /// Tag 700 is the only member in its hundred.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(700, IsRequired = false, Name=@"checkVersionRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.CheckVersionRequest))]
    public AcierProtocol.CheckVersionRequest checkVersionRequest
    {
      get { return _checkVersionRequest; }
      set { _checkVersionRequest = value; }
    }
    private AcierProtocol.GetProductIdentifierRequest _getProductIdentifierRequest = default(AcierProtocol.GetProductIdentifierRequest);
    /// <summary>
    /// Tags 800 and 801 form a band of two.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(800, IsRequired = false, Name=@"getProductIdentifierRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetProductIdentifierRequest))]
    public AcierProtocol.GetProductIdentifierRequest getProductIdentifierRequest
    {
      get { return _getProductIdentifierRequest; }
      set { _getProductIdentifierRequest = value; }
    }
    private AcierProtocol.VerifyReceiptRequest _verifyReceiptRequest = default(AcierProtocol.VerifyReceiptRequest);
    [global::ProtoBuf.ProtoMemberAttribute(801, IsRequired = false, Name=@"verifyReceiptRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.VerifyReceiptRequest))]
    public AcierProtocol.VerifyReceiptRequest verifyReceiptRequest
    {
      get { return _verifyReceiptRequest; }
      set { _verifyReceiptRequest = value; }
    }
    private AcierProtocol.PurchaseInGameItemRequest _purchaseInGameItemRequest = default(AcierProtocol.PurchaseInGameItemRequest);
    /// <summary>
    /// Tags 900 to 902 form a contiguous band.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(900, IsRequired = false, Name=@"purchaseInGameItemRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.PurchaseInGameItemRequest))]
    public AcierProtocol.PurchaseInGameItemRequest purchaseInGameItemRequest
    {
      get { return _purchaseInGameItemRequest; }
      set { _purchaseInGameItemRequest = value; }
    }
    private AcierProtocol.PurchaseAssassinSlotRequest _purchaseAssassinSlotRequest = default(AcierProtocol.PurchaseAssassinSlotRequest);
    [global::ProtoBuf.ProtoMemberAttribute(901, IsRequired = false, Name=@"purchaseAssassinSlotRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.PurchaseAssassinSlotRequest))]
    public AcierProtocol.PurchaseAssassinSlotRequest purchaseAssassinSlotRequest
    {
      get { return _purchaseAssassinSlotRequest; }
      set { _purchaseAssassinSlotRequest = value; }
    }
    private AcierProtocol.PurchaseInventorySlotRequest _purchaseInventorySlotRequest = default(AcierProtocol.PurchaseInventorySlotRequest);
    [global::ProtoBuf.ProtoMemberAttribute(902, IsRequired = false, Name=@"purchaseInventorySlotRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.PurchaseInventorySlotRequest))]
    public AcierProtocol.PurchaseInventorySlotRequest purchaseInventorySlotRequest
    {
      get { return _purchaseInventorySlotRequest; }
      set { _purchaseInventorySlotRequest = value; }
    }
    private AcierProtocol.GetMailHeadersRequest _getMailHeadersRequest = default(AcierProtocol.GetMailHeadersRequest);
    /// <summary>
    /// Tag 1000 gives key (1000 &lt;&lt; 3) | 2 = 8002, which still fits two varint bytes. The mail
    /// band runs 1000 to 1006 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1000, IsRequired = false, Name=@"getMailHeadersRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetMailHeadersRequest))]
    public AcierProtocol.GetMailHeadersRequest getMailHeadersRequest
    {
      get { return _getMailHeadersRequest; }
      set { _getMailHeadersRequest = value; }
    }
    private AcierProtocol.GetMailBodyRequest _getMailBodyRequest = default(AcierProtocol.GetMailBodyRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1001, IsRequired = false, Name=@"getMailBodyRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetMailBodyRequest))]
    public AcierProtocol.GetMailBodyRequest getMailBodyRequest
    {
      get { return _getMailBodyRequest; }
      set { _getMailBodyRequest = value; }
    }
    private AcierProtocol.ProcessMailFriendRequest _processMailFriendRequest = default(AcierProtocol.ProcessMailFriendRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1002, IsRequired = false, Name=@"processMailFriendRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.ProcessMailFriendRequest))]
    public AcierProtocol.ProcessMailFriendRequest processMailFriendRequest
    {
      get { return _processMailFriendRequest; }
      set { _processMailFriendRequest = value; }
    }
    private AcierProtocol.ProcessMailGiftRequest _processMailGiftRequest = default(AcierProtocol.ProcessMailGiftRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1003, IsRequired = false, Name=@"processMailGiftRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.ProcessMailGiftRequest))]
    public AcierProtocol.ProcessMailGiftRequest processMailGiftRequest
    {
      get { return _processMailGiftRequest; }
      set { _processMailGiftRequest = value; }
    }
    private AcierProtocol.SendMailRequest _sendMailRequest = default(AcierProtocol.SendMailRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1004, IsRequired = false, Name=@"sendMailRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.SendMailRequest))]
    public AcierProtocol.SendMailRequest sendMailRequest
    {
      get { return _sendMailRequest; }
      set { _sendMailRequest = value; }
    }
    private AcierProtocol.DeleteMailsRequest _deleteMailsRequest = default(AcierProtocol.DeleteMailsRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1005, IsRequired = false, Name=@"deleteMailsRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.DeleteMailsRequest))]
    public AcierProtocol.DeleteMailsRequest deleteMailsRequest
    {
      get { return _deleteMailsRequest; }
      set { _deleteMailsRequest = value; }
    }
    private AcierProtocol.SendFriendRequestRequest _sendFriendRequestRequest = default(AcierProtocol.SendFriendRequestRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1006, IsRequired = false, Name=@"sendFriendRequestRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.SendFriendRequestRequest))]
    public AcierProtocol.SendFriendRequestRequest sendFriendRequestRequest
    {
      get { return _sendFriendRequestRequest; }
      set { _sendFriendRequestRequest = value; }
    }
    private AcierProtocol.GetMyFriendsRequest _getMyFriendsRequest = default(AcierProtocol.GetMyFriendsRequest);
    /// <summary>
    /// Tags 1100 and 1101 form a band of two.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1100, IsRequired = false, Name=@"getMyFriendsRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetMyFriendsRequest))]
    public AcierProtocol.GetMyFriendsRequest getMyFriendsRequest
    {
      get { return _getMyFriendsRequest; }
      set { _getMyFriendsRequest = value; }
    }
    private AcierProtocol.RemoveFriendRequest _removeFriendRequest = default(AcierProtocol.RemoveFriendRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1101, IsRequired = false, Name=@"removeFriendRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.RemoveFriendRequest))]
    public AcierProtocol.RemoveFriendRequest removeFriendRequest
    {
      get { return _removeFriendRequest; }
      set { _removeFriendRequest = value; }
    }
    private AcierProtocol.GetTwitterTimelineRequest _getTwitterTimelineRequest = default(AcierProtocol.GetTwitterTimelineRequest);
    /// <summary>
    /// Tag 1200 is the only member in its hundred.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1200, IsRequired = false, Name=@"getTwitterTimelineRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.GetTwitterTimelineRequest))]
    public AcierProtocol.GetTwitterTimelineRequest getTwitterTimelineRequest
    {
      get { return _getTwitterTimelineRequest; }
      set { _getTwitterTimelineRequest = value; }
    }
    private AcierProtocol.ReadAchievementRequest _readAchievementRequest = default(AcierProtocol.ReadAchievementRequest);
    [global::ProtoBuf.ProtoMemberAttribute(1300, IsRequired = false, Name=@"readAchievementRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.ReadAchievementRequest))]
    public AcierProtocol.ReadAchievementRequest readAchievementRequest
    {
      get { return _readAchievementRequest; }
      set { _readAchievementRequest = value; }
    }
    private AcierProtocol.ClaimAchievementRequest _claimAchievementRequest = default(AcierProtocol.ClaimAchievementRequest);
    /// <summary>
    /// Tag 1301 is the highest number in the class. Its key, (1301 &lt;&lt; 3) | 2 = 10410, still
    /// takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1301, IsRequired = false, Name=@"claimAchievementRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AcierProtocol.ClaimAchievementRequest))]
    public AcierProtocol.ClaimAchievementRequest claimAchievementRequest
    {
      get { return _claimAchievementRequest; }
      set { _claimAchievementRequest = value; }
    }
    /// <summary>
    /// Stays null until an unknown field arrives or an extension is added through the library. A
    /// request with only declared fields carries no extra object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this with createIfMissing true while reading, to store unknown fields,
    /// and with false while writing, to replay them. Extensible.GetExtensionObject creates the
    /// store through the ref argument on first need; otherwise it returns the existing store or
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
