namespace Assets.Scripts.UI.Screens.NewsFeedScreen
{
    using Screens.NewsFeedScreen.Data;

    /// <summary>The news feed of the hub, made on first use.</summary>
    public static class NewsFeedDataManager
    {
        private static NewsFeedManager s_manager;

        public static NewsFeedManager Manager
        {
            // Made on first read, then shared by every screen for the app's life.
            get { return s_manager ?? (s_manager = new NewsFeedManager()); }
        }
    }
}
