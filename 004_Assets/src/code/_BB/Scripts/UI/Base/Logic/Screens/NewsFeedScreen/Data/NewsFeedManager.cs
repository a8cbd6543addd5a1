namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    using System.Collections.Generic;

    public partial class NewsFeedManager
    {
        public delegate void OnFeedUpdatedEvent();
        public OnFeedUpdatedEvent OnFeedUpdated;

        private int m_waitCounterForFeedUpdate = 0;

        private readonly List<NewsFeedBase> m_newsFeeds;
        private readonly List<NewsFeedDataBase> m_sortedNewsFeedEntries;

        private bool m_isInitialized;

        private bool IsInitialized
        {
            set
            {
                this.m_isInitialized = value;
                if (this.m_isInitialized == true)
                {
                    this.FetchNewDataFromServer();
                }
            }
        }

        public NewsFeedManager()
        {
            m_newsFeeds = new List<NewsFeedBase>();
            m_sortedNewsFeedEntries = new List<NewsFeedDataBase>();
        }
    }
}
