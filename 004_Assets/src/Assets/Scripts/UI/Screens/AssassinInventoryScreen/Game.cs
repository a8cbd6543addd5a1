using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The rules of the game the inventory screen asks.</summary>
    public static class Game
    {
        public static class MatchMaking
        {
            /// <summary>Whether an assassin of the player may claim the item: one has the level it asks.</summary>
            public static bool CheckAssassinEquipmentClaim(Item _item)
            {
                UserProfile profile = AppCache.Instance.UserHandler.Profile;
                // False when the profile or its assassin list is missing. True when any assassin's
                // level is at least the item's; for example, a level 12 assassin may claim a level
                // 10 item.
                return profile != null && profile.assassins != null && profile.assassins.assassins.Exists(_a => _a.level >= _item.level);
            }
        }
    }
}
