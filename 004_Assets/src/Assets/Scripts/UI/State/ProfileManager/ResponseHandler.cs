/*
 * Static handlers, one for each response of the game server's operations, which ProfileManager's
 * requests pass their typed response to. Only a few of them act on their response: the server time
 * sets the shared ServerTimeManager clock, an opened mission's token becomes ProfileManager's
 * mission ticket, and a processed friend request or a removed friend runs the profile update
 * listeners. The others leave the response as it is, because the profile changes reach the client
 * through the Response envelope. The handlers that act reach ProfileManager.Instance, so that
 * instance must exist before such a response arrives.
 */
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Shop;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.UI.State.ProfileManager
{
    /// <summary>
    /// Handles the responses of the game server's operations. The changes an operation makes to the user profile arrive
    /// in the Response envelope, which ProfileManager takes; the handlers keep what only the response carries.
    /// </summary>
    public static class ResponseHandler
    {
        /// <summary>
        /// The network store shared by every handler; it is a static field, so it holds one store
        /// for the whole process.
        /// </summary>
        private static NetworkDataStore s_dataStore;

        /// <summary>
        /// Each call replaces the store set before it, so the last caller's store is the one kept.
        /// </summary>
        public static void SetDataStore(NetworkDataStore _dataStore)
        {
            s_dataStore = _dataStore;
        }

        /// <summary>
        /// The server's time sets the client's clock.
        /// </summary>
        public static void HandleGetServerTimeResponse(GetServerTimeResponse _response)
        {
            // The clock is made on the first server time response, so the time always has an
            // instance to go into, even when nothing created the clock earlier.
            if (ServerTimeManager.Instance == null)
            {
                ServerTimeManager.Instance = new ServerTimeManager();
            }
            // Each later response overwrites the time the clock had, so the clock follows the
            // latest answer from the server.
            ServerTimeManager.Instance.Time = _response.time;
        }

        public static void HandleTwitterTimeline(GetTwitterTimelineResponse _response)
        {
        }

        public static void HandleUpdateResourcesResponse(GetUserProfileResponse _response)
        {
        }

        public static void HandleVerifyReceiptResponse(VerifyReceiptResponse _response)
        {
        }

        public static void HandleQueryFbStatusResponse(FBStatusResponse _response)
        {
        }

        public static void HandleTrainAssassinResponse(TrainAssassinResponse _response)
        {
        }

        public static void HandleQuickFinishTrainingResponse(QuickFinishTrainingResponse _response)
        {
        }

        public static void HandleAbortTrainingResponse(AbortTrainingResponse _response)
        {
        }

        public static void HandleUnlockTierResponse(UnlockTierResponse _response)
        {
        }

        public static void HandleUnlockPassiveSkillResponse(UnlockPassiveSkillResponse _response)
        {
        }

        public static void HandleEquipItemResponse(EquipItemResponse _response)
        {
        }

        public static void HandleUnequipItemResponse(UnequipItemResponse _response)
        {
        }

        public static void HandleSellItemResponse(SellItemResponse _response)
        {
        }

        /// <summary>
        /// The opened mission's token is the ticket its end is sent with.
        /// </summary>
        public static void HandleOpenMissionResponse(OpenMissionResponse _response)
        {
            // A response without a token sets the ticket to null instead of keeping an older one.
            // That way a mission is never ended with the ticket of an earlier mission.
            // ProfileManager.Instance must not be null here.
            ProfileManager.Instance.MissionTicket = _response.missionToken != null ? new UIMissionToken(_response.missionToken.token) : null;
        }

        public static void HandleEndMissionResponse(EndMissionResponse _response)
        {
        }

        public static void HandleRemoveHirelingAndMissionResponse(RemoveHirelingAndMissionResponse _response)
        {
        }

        public static void HandleDeleteAssassinResponse(DeleteAssassinResponse _response)
        {
        }

        public static void HandleResetSkillTreeResponse(ResetSkillTreeResponse _response)
        {
        }

        public static void HandleSetExtendedClassResponse(SetExtendedClassTypeResponse _response)
        {
        }

        public static void HandleUpdateSkillWheelResponse(UpdateSkillWheelResponse _response)
        {
        }

        public static void HandleDecryptItemResponse(DecryptItemResponse _response)
        {
        }

        public static void HandlePurchaseInGameShopItemResponse(PurchaseInGameItemResponse _response)
        {
        }

        public static void HandlePurchaseAssassinSlotResponse(PurchaseAssassinSlotResponse _response)
        {
        }

        public static void HandlePurchaseInventorySlotResponse(PurchaseInventorySlotResponse _response)
        {
        }

        public static void HandleGetMailHeadersResponse(GetMailHeadersResponse _response)
        {
        }

        public static void HandleGetMailBodyResponse(GetMailBodyResponse _response)
        {
        }

        /// <summary>The profile the response carried holds the friend list as it is now (an accepted request adds the friend): its listeners are told.</summary>
        public static void HandleProcessMailFriendRequestResponse(ProcessMailFriendResponse _response)
        {
            // This is skipped when no listener list was ever assigned. The friend list was already
            // replaced by the profile in the envelope, so the listeners read the new list.
            if (ProfileManager.Instance.onProfileUpdate != null)
            {
                // Runs every delegate in the profile update list, so the friend screens redraw
                // from the updated profile.
                EventDelegate.Execute(ProfileManager.Instance.onProfileUpdate);
            }
        }

        public static void HandleProcessMailGiftResponse(ProcessMailGiftResponse _response)
        {
        }

        public static void HandleSendMailResponse(SendMailResponse _response)
        {
        }

        public static void HandleSendFriendRequestResponse(SendFriendRequestResponse _response)
        {
        }

        /// <summary>The profile the response carried holds the friend list as it is now (the friend is gone): its listeners are told.</summary>
        public static void HandleRemoveFriendResponse(RemoveFriendResponse _response)
        {
            // This is the same step as after a friend request is processed: the profile in the
            // envelope no longer holds the removed friend when the listeners run.
            if (ProfileManager.Instance.onProfileUpdate != null)
            {
                EventDelegate.Execute(ProfileManager.Instance.onProfileUpdate);
            }
        }

        public static void HandleReadAchievementResponse(ReadAchievementResponse _response)
        {
        }

        public static void HandleClaimAchievementResponse(ClaimAchievementResponse _response)
        {
        }

        public static void HandleGetProductPricingsResponse(ProductPricings _response)
        {
        }

        public static void HandlePurchaseProductFromShopResponse(VerifyReceiptResponse _response)
        {
        }
    }
}
