using AcierProtocol;

namespace Assets.Scripts.UI.SocialScreen
{
    /// <summary>The level stamps of a user of the player's friend list, found by user id hash.</summary>
    public class AssassinLevelIDs
    {
        public AssassinLevelIDs(string _userIdHash)
        {
            EvolutionStage = 1;

            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            if (profile == null || profile.friends == null)
                return;

            FriendProfile friend = profile.friends.friendProfiles.Find(_f => _f.ID == _userIdHash);
            if (friend != null)
                EvolutionStage = friend.EvolutionStage;
        }

        /// <summary>The user's star: 2 at the highest level, else 1.</summary>
        public int EvolutionStage { get; private set; }
    }
}
