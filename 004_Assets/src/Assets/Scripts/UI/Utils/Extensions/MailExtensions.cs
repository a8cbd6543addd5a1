/*
 * Keeps two static lookups for mail display: a StringId for the system sender and a map from mail
 * folder to folder-name StringId.
 */
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class MailExtensions
    {
        private static readonly StringId s_systemSender;

        /// <summary>
        /// Readonly, so only a static constructor can give it a value other than this null.
        /// </summary>
        private static readonly Dictionary<EMailFolder, StringId> s_FolderNames = null;
    }
}
