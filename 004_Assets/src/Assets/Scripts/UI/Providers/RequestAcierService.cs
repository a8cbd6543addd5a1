/*
 * Maps each game-server operation onto one call. A method builds a fresh Request envelope with
 * only that operation's field set, passes it with the expected response type to the network data
 * store's SendRequest, and returns the async result the caller waits on. The only state is the
 * store given at construction, which every method reads and none changes. The last two methods
 * skip the envelope and call the store's own pricing and purchase methods instead. No method
 * checks or copies its request; it goes into the envelope as given.
 */
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Shop;

namespace Assets.Scripts.UI.Providers
{
    /// <summary>
    /// The game server's operations: each wraps its request in the Request envelope (the network data store adds the
    /// session) and gives the result that completes with the response of the Response envelope.
    /// </summary>
    public class RequestAcierService
    {
        /// <summary>
        /// Readonly and set only in the constructor. DataProvider builds a new service on each
        /// SetDataStore, so a service never switches store.
        /// </summary>
        private readonly NetworkDataStore m_dataStore;

        /// <summary>
        /// Keeps the store without checking it, so a null store fails only when an operation first
        /// dereferences it.
        /// </summary>
        public RequestAcierService(NetworkDataStore _dataStore)
        {
            m_dataStore = _dataStore;
        }

        /// <summary>
        /// Despite its name, it sends a GetUserProfileRequest, and the caller gets the whole
        /// GetUserProfileResponse back.
        /// </summary>
        public IAsyncDataResult<GetUserProfileResponse> UpdateResources(GetUserProfileRequest _request)
        {
            // The type argument is the response expected back. Both trailing arguments are null
            // here, as in every envelope call of this class. A new Request is made per call and
            // never reused.
            return m_dataStore.SendRequest<GetUserProfileResponse>(new Request { getUserProfileRequest = _request }, null, null);
        }

        /// <summary>
        /// Gives the same response type as PurchaseProductFromShop, so code that handles receipt
        /// checks can take either result.
        /// </summary>
        public IAsyncDataResult<VerifyReceiptResponse> VerifyReceipt(VerifyReceiptRequest _request)
        {
            return m_dataStore.SendRequest<VerifyReceiptResponse>(new Request { verifyReceiptRequest = _request }, null, null);
        }

        /// <summary>
        /// Only modifyProfileNameRequest is set in the envelope; the profile that ProfileManager
        /// holds is not touched by this method.
        /// </summary>
        public IAsyncDataResult<ModifyProfileNameResponse> ModifyProfileName(ModifyProfileNameRequest _request)
        {
            return m_dataStore.SendRequest<ModifyProfileNameResponse>(new Request { modifyProfileNameRequest = _request }, null, null);
        }

        public IAsyncDataResult<FBStatusResponse> QueryFbStatus(FBStatusRequest _request)
        {
            return m_dataStore.SendRequest<FBStatusResponse>(new Request { fbStatusRequest = _request }, null, null);
        }

        /// <summary>
        /// The answer only reaches the caller's result; this method does not set ServerTimeManager,
        /// which TimeManager reads for its timestamps.
        /// </summary>
        public IAsyncDataResult<GetServerTimeResponse> GetServerTime(GetServerTimeRequest _request)
        {
            return m_dataStore.SendRequest<GetServerTimeResponse>(new Request { getServerTimeRequest = _request }, null, null);
        }

        /// <summary>
        /// This class keeps no copy of the statics, so each call asks the server again.
        /// </summary>
        public IAsyncDataResult<GetStaticsResponse> GetStatics(GetStaticsRequest _request)
        {
            return m_dataStore.SendRequest<GetStaticsResponse>(new Request { getStaticsRequest = _request }, null, null);
        }

        /// <summary>
        /// Training has three separate operations: train, quick finish and abort. Each has its own
        /// envelope field and response type.
        /// </summary>
        public IAsyncDataResult<TrainAssassinResponse> TrainAssassin(TrainAssassinRequest _request)
        {
            return m_dataStore.SendRequest<TrainAssassinResponse>(new Request { trainAssassinRequest = _request }, null, null);
        }

        public IAsyncDataResult<QuickFinishTrainingResponse> QuickFinishTraining(QuickFinishTrainingRequest _request)
        {
            return m_dataStore.SendRequest<QuickFinishTrainingResponse>(new Request { quickFinishTrainingRequest = _request }, null, null);
        }

        public IAsyncDataResult<AbortTrainingResponse> AbortTraining(AbortTrainingRequest _request)
        {
            return m_dataStore.SendRequest<AbortTrainingResponse>(new Request { abortTrainingRequest = _request }, null, null);
        }

        /// <summary>
        /// Tier unlocks and passive-skill unlocks are separate requests with separate responses, so
        /// a caller must pick the one that matches what it unlocks.
        /// </summary>
        public IAsyncDataResult<UnlockTierResponse> UnlockTier(UnlockTierRequest _request)
        {
            return m_dataStore.SendRequest<UnlockTierResponse>(new Request { unlockTierRequest = _request }, null, null);
        }

        public IAsyncDataResult<UnlockPassiveSkillResponse> UnlockPassiveSkill(UnlockPassiveSkillRequest _request)
        {
            return m_dataStore.SendRequest<UnlockPassiveSkillResponse>(new Request { unlockPassiveSkillRequest = _request }, null, null);
        }

        /// <summary>
        /// Equip, unequip and sell are three separate envelope fields. Nothing here checks the item
        /// first; the request goes out as the caller built it.
        /// </summary>
        public IAsyncDataResult<EquipItemResponse> EquipItem(EquipItemRequest _request)
        {
            return m_dataStore.SendRequest<EquipItemResponse>(new Request { equipItemRequest = _request }, null, null);
        }

        public IAsyncDataResult<UnequipItemResponse> UnequipItem(UnequipItemRequest _request)
        {
            return m_dataStore.SendRequest<UnequipItemResponse>(new Request { unequipItemRequest = _request }, null, null);
        }

        public IAsyncDataResult<SellItemResponse> SellItem(SellItemRequest _request)
        {
            return m_dataStore.SendRequest<SellItemResponse>(new Request { sellItemRequest = _request }, null, null);
        }

        /// <summary>
        /// Opening and ending a mission are separate calls. This class keeps no mission state, so
        /// the caller holds whatever ties an EndMission to its OpenMission.
        /// </summary>
        public IAsyncDataResult<OpenMissionResponse> OpenMission(OpenMissionRequest _request)
        {
            return m_dataStore.SendRequest<OpenMissionResponse>(new Request { openMissionRequest = _request }, null, null);
        }

        public IAsyncDataResult<EndMissionResponse> EndMission(EndMissionRequest _request)
        {
            return m_dataStore.SendRequest<EndMissionResponse>(new Request { endMissionRequest = _request }, null, null);
        }

        /// <summary>
        /// This combined operation travels in a single envelope field, so the caller waits on one
        /// result rather than two.
        /// </summary>
        public IAsyncDataResult<RemoveHirelingAndMissionResponse> RemoveHirelingAndMission(RemoveHirelingAndMissionRequest _request)
        {
            return m_dataStore.SendRequest<RemoveHirelingAndMissionResponse>(new Request { removeHirelingAndMissionRequest = _request }, null, null);
        }

        /// <summary>
        /// Creating and deleting an assassin are two envelope fields. The assassin's data lives
        /// only in the request the caller builds.
        /// </summary>
        public IAsyncDataResult<CreateAssassinResponse> CreateAssassin(CreateAssassinRequest _request)
        {
            return m_dataStore.SendRequest<CreateAssassinResponse>(new Request { createAssassinRequest = _request }, null, null);
        }

        public IAsyncDataResult<DeleteAssassinResponse> DeleteAssassin(DeleteAssassinRequest _request)
        {
            return m_dataStore.SendRequest<DeleteAssassinResponse>(new Request { deleteAssassinRequest = _request }, null, null);
        }

        public IAsyncDataResult<ResetSkillTreeResponse> ResetSkillTree(ResetSkillTreeRequest _request)
        {
            return m_dataStore.SendRequest<ResetSkillTreeResponse>(new Request { resetSkillTreeRequest = _request }, null, null);
        }

        /// <summary>
        /// The method name drops Type, but the envelope field and the response are the
        /// SetExtendedClassType ones.
        /// </summary>
        public IAsyncDataResult<SetExtendedClassTypeResponse> SetExtendedClass(SetExtendedClassTypeRequest _request)
        {
            return m_dataStore.SendRequest<SetExtendedClassTypeResponse>(new Request { setExtendedClassTypeRequest = _request }, null, null);
        }

        /// <summary>
        /// Whatever the caller put in the UpdateSkillWheelRequest is sent unchanged.
        /// </summary>
        public IAsyncDataResult<UpdateSkillWheelResponse> UpdateSkillWheel(UpdateSkillWheelRequest _request)
        {
            return m_dataStore.SendRequest<UpdateSkillWheelResponse>(new Request { updateSkillWheelRequest = _request }, null, null);
        }

        public IAsyncDataResult<IncrementCounterResponse> IncrementCounter(IncrementCounterRequest _request)
        {
            return m_dataStore.SendRequest<IncrementCounterResponse>(new Request { incrementCounterRequest = _request }, null, null);
        }

        public IAsyncDataResult<DecryptItemResponse> DecryptItem(DecryptItemRequest _request)
        {
            return m_dataStore.SendRequest<DecryptItemResponse>(new Request { decryptItemRequest = _request }, null, null);
        }

        /// <summary>
        /// Both cheat operations share one envelope field and one response type; see
        /// GetMissionByName below.
        /// </summary>
        public IAsyncDataResult<CheatResponse> UserCheat(CheatRequest _request)
        {
            return m_dataStore.SendRequest<CheatResponse>(new Request { cheatRequest = _request }, null, null);
        }

        /// <summary>
        /// Fills the same cheatRequest field with the same response type as UserCheat, so the two
        /// calls differ only in what the caller puts in the CheatRequest.
        /// </summary>
        public IAsyncDataResult<CheatResponse> GetMissionByName(CheatRequest _request)
        {
            return m_dataStore.SendRequest<CheatResponse>(new Request { cheatRequest = _request }, null, null);
        }

        /// <summary>
        /// In-game purchases go through the Request envelope like any other operation, unlike
        /// PurchaseProductFromShop, which uses the store's own purchase path.
        /// </summary>
        public IAsyncDataResult<PurchaseInGameItemResponse> PurchaseInGameShopItem(PurchaseInGameItemRequest _request)
        {
            return m_dataStore.SendRequest<PurchaseInGameItemResponse>(new Request { purchaseInGameItemRequest = _request }, null, null);
        }

        /// <summary>
        /// Buying an assassin slot and buying an inventory slot are separate requests with separate
        /// responses.
        /// </summary>
        public IAsyncDataResult<PurchaseAssassinSlotResponse> PurchaseAssassinSlot(PurchaseAssassinSlotRequest _request)
        {
            return m_dataStore.SendRequest<PurchaseAssassinSlotResponse>(new Request { purchaseAssassinSlotRequest = _request }, null, null);
        }

        public IAsyncDataResult<PurchaseInventorySlotResponse> PurchaseInventorySlot(PurchaseInventorySlotRequest _request)
        {
            return m_dataStore.SendRequest<PurchaseInventorySlotResponse>(new Request { purchaseInventorySlotRequest = _request }, null, null);
        }

        /// <summary>
        /// Mail is read in two steps: headers here, then one body at a time through GetMailBody.
        /// This class does not link the two.
        /// </summary>
        public IAsyncDataResult<GetMailHeadersResponse> GetMailHeaders(GetMailHeadersRequest _request)
        {
            return m_dataStore.SendRequest<GetMailHeadersResponse>(new Request { getMailHeadersRequest = _request }, null, null);
        }

        public IAsyncDataResult<GetMailBodyResponse> GetMailBody(GetMailBodyRequest _request)
        {
            return m_dataStore.SendRequest<GetMailBodyResponse>(new Request { getMailBodyRequest = _request }, null, null);
        }

        /// <summary>
        /// Unlike most methods here, the method name keeps the Request suffix of its request type.
        /// </summary>
        public IAsyncDataResult<ProcessMailFriendResponse> ProcessMailFriendRequest(ProcessMailFriendRequest _request)
        {
            return m_dataStore.SendRequest<ProcessMailFriendResponse>(new Request { processMailFriendRequest = _request }, null, null);
        }

        public IAsyncDataResult<ProcessMailGiftResponse> ProcessMailGift(ProcessMailGiftRequest _request)
        {
            return m_dataStore.SendRequest<ProcessMailGiftResponse>(new Request { processMailGiftRequest = _request }, null, null);
        }

        public IAsyncDataResult<SendMailResponse> SendMail(SendMailRequest _request)
        {
            return m_dataStore.SendRequest<SendMailResponse>(new Request { sendMailRequest = _request }, null, null);
        }

        public IAsyncDataResult<DeleteMailsResponse> DeleteMails(DeleteMailsRequest _request)
        {
            return m_dataStore.SendRequest<DeleteMailsResponse>(new Request { deleteMailsRequest = _request }, null, null);
        }

        /// <summary>
        /// Friend operations (send, list and remove) are each one envelope field with its own
        /// response.
        /// </summary>
        public IAsyncDataResult<SendFriendRequestResponse> SendFriendRequest(SendFriendRequestRequest _request)
        {
            return m_dataStore.SendRequest<SendFriendRequestResponse>(new Request { sendFriendRequestRequest = _request }, null, null);
        }

        public IAsyncDataResult<GetMyFriendsResponse> GetMyFriends(GetMyFriendsRequest _request)
        {
            return m_dataStore.SendRequest<GetMyFriendsResponse>(new Request { getMyFriendsRequest = _request }, null, null);
        }

        public IAsyncDataResult<RemoveFriendResponse> RemoveFriend(RemoveFriendRequest _request)
        {
            return m_dataStore.SendRequest<RemoveFriendResponse>(new Request { removeFriendRequest = _request }, null, null);
        }

        /// <summary>
        /// Reading and claiming an achievement are two calls, and nothing here checks that the read
        /// came first.
        /// </summary>
        public IAsyncDataResult<ReadAchievementResponse> ReadAchievement(ReadAchievementRequest _request)
        {
            return m_dataStore.SendRequest<ReadAchievementResponse>(new Request { readAchievementRequest = _request }, null, null);
        }

        public IAsyncDataResult<ClaimAchievementResponse> ClaimAchievement(ClaimAchievementRequest _request)
        {
            return m_dataStore.SendRequest<ClaimAchievementResponse>(new Request { claimAchievementRequest = _request }, null, null);
        }

        public IAsyncDataResult<GetTwitterTimelineResponse> GetTwitterTimeline(GetTwitterTimelineRequest _request)
        {
            return m_dataStore.SendRequest<GetTwitterTimelineResponse>(new Request { getTwitterTimelineRequest = _request }, null, null);
        }

        /// <summary>
        /// Product identifiers come from the game server through the envelope, while their prices
        /// come from GetProductPricings below, so a priced list needs both results.
        /// </summary>
        public IAsyncDataResult<GetProductIdentifierResponse> GetProductIdentifiers(GetProductIdentifierRequest _request)
        {
            return m_dataStore.SendRequest<GetProductIdentifierResponse>(new Request { getProductIdentifierRequest = _request }, null, null);
        }

        /// <summary>
        /// Prices come from the native store.
        /// </summary>
        public IAsyncDataResult<ProductPricings> GetProductPricings(string[] _productIds)
        {
            // No Request envelope is built: the ids go straight to the store's GetProductPricings,
            // and an empty or null array is passed on unchecked.
            return m_dataStore.GetProductPricings(_productIds);
        }

        /// <summary>
        /// A purchase goes through the native store, whose receipt the server verifies.
        /// </summary>
        public IAsyncDataResult<VerifyReceiptResponse> PurchaseProductFromShop(string _productId)
        {
            // This also bypasses the envelope. The store's BuyProduct yields a
            // VerifyReceiptResponse, so callers get the same type as from VerifyReceipt.
            return m_dataStore.BuyProduct(_productId);
        }
    }
}
