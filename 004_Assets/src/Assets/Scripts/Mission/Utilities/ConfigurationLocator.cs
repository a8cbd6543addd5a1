using Database;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// Finds the configuration elements of the game's entries; an avatar's configuration is its entry in the game
    /// database.
    /// </summary>
    public class ConfigurationLocator
    {
        private static ConfigurationLocator s_instance;

        public static ConfigurationLocator Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new ConfigurationLocator();
                }
                return s_instance;
            }
        }

        /// <summary>
        /// The configuration of the avatar with this id: its database entry, or null when the database has none.
        /// </summary>
        public DBEntry GetAvatarConfiguration(GameID _avatarId)
        {
            return GameDB.Instance != null ? GameDB.Instance.GetEntry(_avatarId) : null;
        }
    }
}
