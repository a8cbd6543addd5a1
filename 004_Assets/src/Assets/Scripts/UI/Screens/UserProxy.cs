using System;
using AcierProtocol;
using Assets.Scripts.UI.State.ProfileManager;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>
    /// The player's account as the account screens use it, through the ProfileManager: its name, setting it, and the
    /// Facebook login. The callbacks get an IAsyncResult whose AsyncState is the AsyncRequest.
    /// </summary>
    public static class UserProxy
    {
        /// <summary>The name of the player's profile, or null before the profile is known.</summary>
        public static string GetPlayerName()
        {
            // Returns null while ProfileManager or its profile is missing, so callers must allow
            // for having no name.
            if (ProfileManager.Instance == null || ProfileManager.Instance.UserProfile == null)
                return null;
            return ProfileManager.Instance.UserProfile.userName;
        }

        /// <summary>Asks the server to name the player's profile.</summary>
        public static void SetPlayerName(string _name, AsyncCallback _callback)
        {
            // _callback must not be null, because it is called without a check.
            ProfileManager.Instance.ModifyPlayerProfileName(_name, null, null,
                _result => _callback(AsyncRequest.FromResult<ModifyProfileNameResponse>(_result)));
        }

        /// <summary>The items the active assassin has equipped (_allAssassins: those of every assassin).</summary>
        public static System.Collections.Generic.List<Item> GetEquippedItems(bool _allAssassins)
        {
            // The Heavy argument only fills the parameter. That overload never reads _armourClass,
            // so items of every class are returned.
            return GetEquippedItems(_allAssassins, AssassinData.EAssassinClass.EARM_Heavy).ConvertAll(_e => _e.item);
        }

        /// <summary>The equipment of the active assassin (_allAssassins: of every assassin), of the armour class.</summary>
        public static System.Collections.Generic.List<EquippedItem> GetEquippedItems(bool _allAssassins, AssassinData.EAssassinClass _armourClass)
        {
            System.Collections.Generic.List<EquippedItem> items = new System.Collections.Generic.List<EquippedItem>();
            UserProfile profile = ProfileManager.Instance == null ? null : ProfileManager.Instance.UserProfile;
            // Read before the profile check, so AppCache must be ready even when the profile is
            // not.
            Assassin active = AppCache.Instance.UserHandler.ActiveAssassin;
            if (profile == null || profile.assassins == null)
                return items;
            foreach (Assassin assassin in profile.assassins.assassins)
            {
                if (_allAssassins || assassin == active)
                    items.AddRange(assassin.equippedItems.FindAll(_e => _e.item != null));
            }
            return items;
        }

        /// <summary>Fetches the player's profile again.</summary>
        public static void UpdateUserInfo(AsyncCallback _callback)
        {
            ProfileManager.Instance.UpdateUserProfile(_result =>
            {
                if (_callback != null)
                    _callback(AsyncRequest.FromResult<GetUserProfileResponse>(_result));
            });
        }

        /// <summary>Buys inventory slots with hard currency (the server adds its number of slots a purchase).</summary>
        public static void GetUpgradeSlots(string _slots, AsyncCallback _callback)
        {
            UserProfile profile = ProfileManager.Instance.UserProfile;
            // _slots is not read. The count of slots already bought comes from the profile
            // counter, and is 0 when the profile, its counters or that counter is missing.
            Counter bought = profile == null || profile.counters == null ? null : profile.counters.counters.Find(_c => _c.type == ECounterType.BoughtInventorySlots);
            ProfileManager.Instance.PurchaseInventorySlot(bought == null ? 0 : (int)bought.num, EResourceType.HardCurrency,
                _result => _callback(AsyncRequest.FromResult<PurchaseInventorySlotResponse>(_result)));
        }

        /// <summary>Asks the server whether the Facebook account of the token has a profile.</summary>
        public static void StartFacebookLogin(string _token, AsyncCallback _callback)
        {
            ProfileManager.Instance.QueryFbStatus(_token,
                _result => _callback(AsyncRequest.FromResult<FBStatusResponse>(_result, _response => _response.status)));
        }
    }
}
