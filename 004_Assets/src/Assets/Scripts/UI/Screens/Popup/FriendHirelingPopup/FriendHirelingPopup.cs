/*
 * Static handlers for the friend hireling popup. Proceeding sends a friend request to the stored
 * hireling's owner through the profile manager, the answer closes the popup, and cancelling closes
 * it directly. A second OnResponseFriendHireling overload takes a callback and serves as a
 * UINetworkAdaptor.DataStoreRequest, sending the same request with the caller's callback. Hireling
 * must be set first; while it is null, neither path sends a request.
 */
namespace Assets.Scripts.UI.Screens.Popup.FriendHirelingPopup
{
    using System;
    using LORNEREX;
    using AcierProtocol;
    using Assets.Scripts.UI.Network;
    using Assets.Scripts.UI.ScreenManager;
    using Assets.Scripts.UI.SocialScreen;
    using UnityEngine;
    using Assets.Scripts.UI.Localization;

    // ReSharper disable once InconsistentNaming
    public partial class FriendHirelingPopup
    {
        private static FriendErrorHandler ErrorHandlerAddFriend;

        /// <summary>
        /// Static, so it is shared by every use of the popup and the last value set wins.
        /// </summary>
        private static HirelingAssassin m_Hireling;
        
        public static HirelingAssassin Hireling
        {
            set
            {
                m_Hireling = value;
            }
        }
        
        private static PopUpButtonConfiguration.ButtonPressHandler ProceedPressedPressedHandler = delegate
        {
            Proceed();
        };
        
        private static PopUpConfiguration.CloseButtonPressHandler CancelPressedHandler = delegate
        {
            Popup.PopupManager.ClosePopup(EPopup.FriendHirelingPopup);
        };

        private static void Proceed()
        {
            RequestFriendHireling();
        }

        /// <summary>Asks the hireling's owner to be the player's friend.</summary>
        private static void RequestFriendHireling()
        {
            if (m_Hireling == null)
                return;

            State.ProfileManager.ProfileManager.Instance.SendFriendRequest(m_Hireling.userIdHash, OnResponseFriendHireling);
        }

        /// <summary>
        /// Closes the popup whatever the answer was; the result is not read.
        /// </summary>
        private static void OnResponseFriendHireling(IAsyncResult _response)
        {
            PopupManager.ClosePopup(EPopup.FriendHirelingPopup);
        }

        /// <summary>The friend request to the hireling's owner as a data store request: sent with the given callback.</summary>
        private static void OnResponseFriendHireling(AsyncCallback _callback)
        {
            if (m_Hireling == null)
                return;

            State.ProfileManager.ProfileManager.Instance.SendFriendRequest(m_Hireling.userIdHash, _callback);
        }
        
        private static UINetworkAdaptor.DataStoreRequest ResponseFriendHireling = OnResponseFriendHireling;
    }
}
