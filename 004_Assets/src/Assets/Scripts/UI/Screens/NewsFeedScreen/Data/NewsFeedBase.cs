namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    using System.Collections.Generic;
    using LORNEREX.Mobile.Net.Http;

    /// <summary>
    /// Every news feed type derives from this.
    /// </summary>
    public abstract class NewsFeedBase
    {
        public delegate void OnUpdateFinishedEvent(List<NewsFeedDataBase> _newsFeeds);
        /// <summary>
        /// This is a public field, so assigning it with = replaces any earlier handlers.
        /// </summary>
        public OnUpdateFinishedEvent OnUpdateFinished;

        protected HttpClient m_httpClient;

        protected NewsFeedBase()
        {
        }

        /// <summary>
        /// Overwrite this method and call CallUpdateFinished afterwards
        /// </summary>
        public abstract void FetchNewDataFromServer();

        protected void CallUpdateFinished(List<NewsFeedDataBase> _items)
        {
            // Without a subscriber the items are dropped, and calling a null delegate would throw
            // a NullReferenceException.
            if (OnUpdateFinished != null)
            {
                OnUpdateFinished(_items);
            }
        }
    }
}
