#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net
{
    internal class Snapshot<T>
    {
        #region Private Data Members

        readonly DateTime mGenerated;
        readonly DateTime mExpiry;
        readonly T mContent;

        #endregion

        #region Constructors/Destructor

        public Snapshot(T content, TimeSpan timeToLive)
        {
        }

        public Snapshot(T content, DateTime generated, TimeSpan timeToLive)
        {
        }

        public Snapshot(T content, DateTime generated, DateTime expiry)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public T Content
        {
            get;
        }

        public bool Live
        {
            get;
        }

        #endregion
    }

    public sealed class ContentTimeToLive<T>
    {
        #region Private Data Members

        readonly T mContent;

        #endregion

        #region Constructors/Destructor

        public ContentTimeToLive(T content)
        {
        }


        public ContentTimeToLive(T content, TimeSpan maximumTimeToLive)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public T Content
        {
            get;
        }

        #endregion
    }

    public sealed class Cache<T> : ICache
    {
        #region Private Data Members

        readonly BeginFetch mBeginFetch;
        readonly EndFetch mEndFetch;
        volatile Snapshot<T> mContentSnapshot;
        static readonly Snapshot<T> ExpiredSnapshot;

        #endregion

        #region Constructors/Destructor

        public Cache(TimeSpan maxLifespan, BeginFetch beginFetch, EndFetch endFetch)
        {
        }

        static Cache()
        {
        }

        #endregion

        #region Methods

        void Fetched(IAsyncResult asyncResult)
        {
        }

        static void FetchedObserved(AsyncValueResult<T, Cache<T>> fetchAsyncResult,
                                    AsyncValueResult<T, Cache<T>> overallAsyncResult)
        {
        }

        #endregion

        #region Delegates

        public delegate IAsyncResult BeginFetch(AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler);

        public delegate ContentTimeToLive<T> EndFetch(IAsyncResult asyncResult);

        #endregion
    }
}
