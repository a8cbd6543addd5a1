namespace Assets.Scripts.UI.EnvironmentBridge
{
    /// <summary>The signed-in player's information as the hub shows it (name, level), made once.</summary>
    public class PlayerInfoHandler
    {
        private static PlayerInfoHandler s_instance;

        public static PlayerInfoHandler Create()
        {
            return s_instance ?? (s_instance = new PlayerInfoHandler());
        }

        public string UserName
        {
            get { return AppCache.Loaded ? AppCache.Instance.UserHandler.Profile.userName : string.Empty; }
        }

        public int Level
        {
            get { return AppCache.Loaded ? AppCache.Instance.UserHandler.Profile.level : 0; }
        }
    }
}
