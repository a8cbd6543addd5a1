/*
 * Adds ShowMessageForMissingCurrency to UserProfile, taking a list of Resource entries.
 */
using AcierProtocol;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class UserProfileExtension
    {
        public static void ShowMessageForMissingCurrency(this UserProfile _profile, List<Resource> _resource)
        {
        }
    }
}
