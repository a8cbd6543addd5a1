using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The signed-in player as the inventory screen reads it: the user's profile.</summary>
    public static class Social
    {
        /// <summary>
        /// Read from the cache on every access and never stored here.
        /// </summary>
        public static UserProfile LocalUser
        {
            get { return AppCache.Instance.UserHandler.Profile; }
        }
    }
}
