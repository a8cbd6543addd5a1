/*
 * A static class holding two popup configurations, both null at start.
 */
using UnityEngine;

using FensaZa;


using SharedBaseLib;

using Assets.Scripts.Database;

using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Missions;

namespace Assets.Scripts.UI.Mail
{
    public static class MailHelpers
    {

        #region private methods
        private static PopUpConfiguration s_missingFriendsConfiguration = null;

        private static PopUpConfiguration s_mailSentConfiguration = null;
        #endregion

        #region events
        #endregion
    }
}
