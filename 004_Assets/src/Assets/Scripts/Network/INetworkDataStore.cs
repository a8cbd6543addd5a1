/*
 * Each request returns an IAsyncDataResult<TResponse>. Its Result(), EndGetResult() and
 * OriginResponse give the typed answer, any exception and the raw Response once Complete has run.
 * Most requests also take an optional AsyncCallback and IAsyncCallbackScheduler, both null by
 * default. A caller can therefore pass a callback, or keep the returned handle and poll or wait on
 * it through IAsyncResult. The last four members break this pattern: the two cheat requests take
 * no callback or scheduler, and Update and AbandonUserProfile return no handle at all.
 */
using System;
using System.Collections.Generic;
using LORNEREX.Mobile.Net;
using AcierProtocol;

namespace Assets.Scripts.Network
{
    /// <summary>
    /// Asynchronouse server requests for most everything regarding a player
    /// and assassins: stats, mailboxes, inventory, mission statuses/progressions,
    /// achievements, monetization, friends...
    /// </summary>
    public interface INetworkDataStore
    {
        /// <summary>
        /// Takes the client bundle version, platform and server environment; it is the only request
        /// here that names an environment.
        /// </summary>
        IAsyncDataResult<DiscoveryServiceResponse> GetDiscoveryService(
            string _clientBundleVersion, EPlatform _platform, EServerEnvironment _environment,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Takes no player id, unlike the assassin requests, which all name an _assassinId.
        /// </summary>
        IAsyncDataResult<GetUserProfileResponse> GetPlayerProfile(
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Both access tokens default to null and come before the callback, so a caller passing a
        /// callback by position must also supply the tokens or use named arguments.
        /// </summary>
        IAsyncDataResult<ModifyProfileNameResponse> ModifyPlayerProfileName(string _profileName,
            string _fbAccessToken = null, string _uplayAccessToken = null,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<GetStaticsResponse> GetStatics(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        // Training Methods
        IAsyncDataResult<TrainAssassinResponse> TrainAssassin(
            string _assassinId,
            AssassinSkillInTraining.SkillClass _skillTierClass, int _tierId, AssassinSkillInTraining.SkillType _tierSkillType,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// The caller supplies the price as an int, next to the assassin id.
        /// </summary>
        IAsyncDataResult<QuickFinishTrainingResponse> QuickFinishTraining(string _assassinId,
                                                                          int _calculatedPrice,
                                                                          AsyncCallback _callback = null,
                                                                          IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Names no tier or skill, only the assassin.
        /// </summary>
        IAsyncDataResult<AbortTrainingResponse> AbortTraining(
            string _assassinId,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// UnlockTier and UnlockPassiveSkill take the same assassin id, tier id and skill class and
        /// differ only in response type.
        /// </summary>
        IAsyncDataResult<UnlockTierResponse> UnlockTier(string _assassinId,
                                                        int _tierId, AssassinSkillInTraining.SkillClass _skillClass,
                                                        AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<UnlockPassiveSkillResponse> UnlockPassiveSkill(string _assassinId,
                                                                        int _tierId, AssassinSkillInTraining.SkillClass _skillClass,
                                                                        AsyncCallback _callback = null,
                                                                        IAsyncCallbackScheduler _scheduler = null);
        // Item Equip/Unequip
        IAsyncDataResult<EquipItemResponse> EquipItem(string _assassinId, string _itemId,
                                                      AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Mirrors EquipItem, with the same assassin and item ids.
        /// </summary>
        IAsyncDataResult<UnequipItemResponse> UnequipItem(string _assassinId, string _itemId,
                                                          AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Sells by item id alone, with no assassin id, unlike equip and unequip.
        /// </summary>
        IAsyncDataResult<SellItemResponse> SellItem(string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        // start sending a PLAY to the server for a particular mission with a selected character
        IAsyncDataResult<OpenMissionResponse> OpenMission(
            string _missionGuid, string _assassinId, string _hirelingId,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Removes a hireling and a mission in one request, given both ids.
        /// </summary>
        IAsyncDataResult<RemoveHirelingAndMissionResponse> RemoveHirelingAndMission(string _hirelingId, string _missionId,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        // end the mission and send the result (win|fail) of the mission
        IAsyncDataResult<EndMissionResponse> EndMission(
            MissionResult _missionResult, String _ticket, Boolean _won,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        // creation and deletion
        IAsyncDataResult<CreateAssassinResponse> CreateAssassin(
            AcierProtocol.Assassin.EClassTypeId _avatarType, string _headGuid, string _firstName, string _lastName,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Takes only the assassin id; ResetSkillTree below has the same shape.
        /// </summary>
        IAsyncDataResult<DeleteAssassinResponse> DeleteAssassin(string _assassinId,
                                                                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<ResetSkillTreeResponse> ResetSkillTree(string _assassinId,
                                                                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Takes the new class as the same EClassTypeId enum that CreateAssassin uses for its
        /// avatar type.
        /// </summary>
        IAsyncDataResult<SetExtendedClassTypeResponse> SetExtendedClass(string _assassinId, AcierProtocol.Assassin.EClassTypeId classType,
                                                                        AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Sends a whole AcierProtocol.SkillWheel for the assassin in one request.
        /// </summary>
        IAsyncDataResult<UpdateSkillWheelResponse> UpdateSkillWheel(string _assassinId, AcierProtocol.SkillWheel skillWheel,
                                                                    AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// The amount is a UInt64, so it can only be zero or positive; this interface has no
        /// matching decrement request.
        /// </summary>
        IAsyncDataResult<IncrementCounterResponse> IncCounter(
            ECounterType _type, UInt64 _num,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Takes a Resources value rather than an item id, unlike the other item requests.
        /// </summary>
        IAsyncDataResult<DecryptItemResponse> DecryptItem(Resources _resources,
                                                          AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<PurchaseInGameItemResponse> PurchaseInGameShopItem(string _shopItemId,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Sends how many slots were already bought and which resource pays for the new one;
        /// PurchaseInventorySlot has the same shape.
        /// </summary>
        IAsyncDataResult<PurchaseAssassinSlotResponse> PurchaseAssassinSlot(
            Int32 _numAlreadyPurchasedSlots, EResourceType _paymentResource,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<PurchaseInventorySlotResponse> PurchaseInventorySlot(
            Int32 _numAlreadyPurchasedSlots, EResourceType _paymentResource,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Sends an access token string and returns an FBStatusResponse.
        /// </summary>
        IAsyncDataResult<FBStatusResponse> QueryFBStatus(string _accessToken,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<GetServerTimeResponse> GetServerTime(
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        // Mail Methods
        IAsyncDataResult<GetMailHeadersResponse> GetMailHeaders(
            long _lastTimeStamp, int _maxHeaders = 0, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Takes a header id, the same key that ProcessMailFriendRequest, ProcessMailGift and
        /// DeleteMails use.
        /// </summary>
        IAsyncDataResult<GetMailBodyResponse> GetMailBody(string _headerId,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// A single bool decides between accepting and declining; ProcessMailGift below works the
        /// same way.
        /// </summary>
        IAsyncDataResult<ProcessMailFriendResponse> ProcessMailFriendRequest(string _headerId, bool _accept,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<ProcessMailGiftResponse> ProcessMailGift(string _headerId, bool _accept,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<SendMailResponse> SendMail(string _receiverId, string _subject, string _body,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Deletes several mails in one request, given a list of header ids.
        /// </summary>
        IAsyncDataResult<DeleteMailsResponse> DeleteMails(List<string> _headerIds,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Friend requests are addressed by user id, and RemoveFriend takes the same id.
        /// </summary>
        IAsyncDataResult<SendFriendRequestResponse> SendFriendRequest(string _userId,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<GetMyFriendsResponse> GetMyFriends(
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<RemoveFriendResponse> RemoveFriend(string _userId,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        /// <summary>
        /// Achievements are addressed by id plus an Int32 rank index, and ClaimAchievement takes
        /// the same pair.
        /// </summary>
        IAsyncDataResult<ReadAchievementResponse> ReadAchievement(string _achievmentId, Int32 _rankIdx,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<ClaimAchievementResponse> ClaimAchievement(string _achievmentId, Int32 _rankIdx,
                AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
        IAsyncDataResult<GetTwitterTimelineResponse> GetTwitterTimeline(ELanguages _language,
            AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

        /// <summary>
        /// Has no callback or scheduler parameters, so its outcome can only be read from the
        /// returned handle; _assassinId and _params are optional.
        /// </summary>
        IAsyncDataResult<CheatResponse> UserProfileCheat(CheatRequest.CheatType _cheatType, string _assassinId = "", CheatParameters _params = null);
        /// <summary>
        /// Also returns a CheatResponse without a callback, so the handle is the only way to reach
        /// its answer.
        /// </summary>
        IAsyncDataResult<CheatResponse> GetMissionByName(string _name);
        /// <summary>
        /// Takes no arguments and returns no handle, unlike every request above.
        /// </summary>
        void Update();
        /// <summary>
        /// Returns a bool directly instead of an asynchronous handle.
        /// </summary>
        bool AbandonUserProfile();
    }
}
