using System;
using Assets.Scripts.Network;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>The fixed values of the menu screens.</summary>
    public static class Constants
    {
        /// <summary>
        /// The page of the privacy policy the account screen opens: the setting ACIER_PRIVACY_POLICY_URL, else the
        /// privacy page of the game server the client talks to.
        /// </summary>
        public static string GetPrivacyPolicyUrl()
        {
            // A non-empty environment setting wins over the server address.
            string url = Environment.GetEnvironmentVariable("ACIER_PRIVACY_POLICY_URL");
            if (!string.IsNullOrEmpty(url))
                return url;
            // The leading slash replaces any path of the server URL, so the page sits at the
            // host's root.
            return new Uri(new Uri(NetworkDataStore.ServerUrl), "/privacy").ToString();
        }
    }
}
