/*
 * Gathers the entries of its news feeds (the constructor adds one twitter feed) into one list,
 * sorted newest first. OnFeedUpdated is raised once every feed has answered.
 */
namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    using System.Collections.Generic;

    public partial class NewsFeedManager
    {
        public delegate void OnFeedUpdatedEvent();
        public OnFeedUpdatedEvent OnFeedUpdated;

        /// <summary>
        /// Number of feeds still to answer in the current fetch; each answer lowers it, and the
        /// last answer sorts the entries and raises the event.
        /// </summary>
        private int m_waitCounterForFeedUpdate = 0;

        private readonly List<NewsFeedBase> m_newsFeeds;
        private readonly List<NewsFeedDataBase> m_sortedNewsFeedEntries;

        private bool m_isInitialized;

        /// <summary>
        /// Setting it to true starts a fetch at once.
        /// </summary>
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
            m_newsFeeds.Add(new NewsFeedTwitter());
        }

        /// <summary>The entries of every feed, newest first, as last fetched.</summary>
        public List<NewsFeedDataBase> Entries
        {
            get { return m_sortedNewsFeedEntries; }
        }

        /// <summary>
        /// Asks every feed for its news; once all have answered, the entries are sorted newest first and OnFeedUpdated is called.
        /// </summary>
        public void FetchNewDataFromServer()
        {
            m_sortedNewsFeedEntries.Clear();
            // The counter is set before any feed is asked, so a feed that answers synchronously
            // inside its own fetch still finds the right count.
            m_waitCounterForFeedUpdate = m_newsFeeds.Count;
            foreach (NewsFeedBase feed in m_newsFeeds)
            {
                // Removing before adding keeps exactly one subscription per feed across repeated
                // fetches.
                feed.OnUpdateFinished -= OnNewsFeedUpdated;
                feed.OnUpdateFinished += OnNewsFeedUpdated;
                feed.FetchNewDataFromServer();
            }
        }

        private void OnNewsFeedUpdated(List<NewsFeedDataBase> _entries)
        {
            if (_entries != null)
                m_sortedNewsFeedEntries.AddRange(_entries);

            // With two feeds, for example, the first answer lowers the counter to 1 and returns,
            // and the second lowers it to 0 and finishes.
            if (--m_waitCounterForFeedUpdate > 0)
                return;

            // Comparing b with a sorts in descending order, so CreatedAt 200 comes before 100.
            m_sortedNewsFeedEntries.Sort((_a, _b) => _b.CreatedAt.CompareTo(_a.CreatedAt));
            if (OnFeedUpdated != null)
                OnFeedUpdated();
        }
    }
}
