/*
 * Keeps one value, fetched by an asynchronous operation, and reuses it until it expires. BeginGet
 * answers at once from a live Snapshot; otherwise it joins the fetch already running or starts one
 * through the BeginFetch delegate. A WaitHandleMonitor on that fetch's result completes the
 * caller's own result when the fetch ends. Fetched, the callback of the fetch, calls EndFetch,
 * stores a new snapshot whose lifetime is the shorter of the content's limit and the cache's
 * maximum, and completes the shared fetch result. Invalidate makes the next BeginGet fetch again.
 */
#region Using Directives

using System;

#endregion

namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// Immutable content with its expiry. Because a whole object is swapped in, a reader that takes
    /// mContentSnapshot once sees content and expiry that belong together.
    /// </summary>
    internal class Snapshot<T>
    {
        #region Private Data Members

        readonly DateTime mGenerated;
        readonly DateTime mExpiry;
        readonly T mContent;

        #endregion

        #region Constructors/Destructor

        public Snapshot(T content, TimeSpan timeToLive)
            : this(content, DateTime.UtcNow, timeToLive)
        {
        }

        public Snapshot(T content, DateTime generated, TimeSpan timeToLive)
            : this(content, generated, timeToLive < DateTime.MaxValue - generated ? generated + timeToLive : DateTime.MaxValue)
        {
        }

        public Snapshot(T content, DateTime generated, DateTime expiry)
        {
            mContent = content;
            mGenerated = generated;
            mExpiry = expiry;
        }

        #endregion

        #region Properties/Indexers/Events

        public T Content
        {
            get { return mContent; }
        }

        public bool Live
        {
            // An expiry equal to the current time already counts as expired, and a snapshot that
            // expires at DateTime.MinValue is never live.
            get { return DateTime.UtcNow < mExpiry; }
        }

        #endregion
    }

    /// <summary>
    /// Pairs fetched content with the longest time the source allows it to be kept. The
    /// one-argument constructor sets TimeSpan.MaxValue, which leaves the cache's own maximum in
    /// charge.
    /// </summary>
    public sealed class ContentTimeToLive<T>
    {
        #region Private Data Members

        readonly T mContent;

        #endregion

        #region Constructors/Destructor

        public ContentTimeToLive(T content)
            : this(content, TimeSpan.MaxValue)
        {
        }


        public ContentTimeToLive(T content, TimeSpan maximumTimeToLive)
        {
            mContent = content;
            MaximumTimeToLive = maximumTimeToLive;
        }

        #endregion

        #region Properties/Indexers/Events

        public T Content
        {
            get { return mContent; }
        }

        public TimeSpan MaximumTimeToLive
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
        /// <summary>
        /// Replaced whole by Fetched and Invalidate and read without a lock; volatile makes each
        /// reader see the last snapshot published.
        /// </summary>
        volatile Snapshot<T> mContentSnapshot;
        static readonly Snapshot<T> ExpiredSnapshot;
        readonly TimeSpan mMaxLifespan;
        /// <summary>
        /// The fetch in progress, or the last one finished; it is read and replaced only under the
        /// lock on mBeginFetch.
        /// </summary>
        AsyncValueResult<T, Cache<T>> mFetchAsyncResult;

        #endregion

        #region Constructors/Destructor

        public Cache(TimeSpan maxLifespan, BeginFetch beginFetch, EndFetch endFetch)
        {
            mMaxLifespan = maxLifespan;
            mBeginFetch = beginFetch;
            mEndFetch = endFetch;
            // Starts expired so that the first BeginGet always fetches.
            mContentSnapshot = ExpiredSnapshot;
        }

        static Cache()
        {
            // One shared snapshot that expires at DateTime.MinValue, used both at start and by
            // Invalidate.
            ExpiredSnapshot = new Snapshot<T>(default(T), DateTime.MinValue, DateTime.MinValue);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gives the content: at once while it is live, else once it has been fetched again.
        /// </summary>
        public IAsyncResult BeginGet(AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler = null)
        {
            // Each caller gets its own result: it completes synchronously on the live path, and
            // otherwise when the shared fetch completes.
            AsyncValueResult<T, Cache<T>> overallAsyncResult = new AsyncValueResult<T, Cache<T>>(this, callback, state, scheduler);
            Snapshot<T> snapshot = mContentSnapshot;
            if (snapshot.Live)
            {
                // Completes before BeginGet returns, so the caller's callback runs, or is
                // scheduled, first.
                overallAsyncResult.Complete(snapshot.Content, true);
                return overallAsyncResult;
            }
            // Readers that come while a fetch is under way observe that fetch rather than start another.
            AsyncValueResult<T, Cache<T>> fetchAsyncResult;
            bool fetch = false;
            // The delegate instance serves as the lock. A new fetch result is made only when there
            // is none or the last has completed, so at most one fetch result is pending at a time.
            lock (mBeginFetch)
            {
                fetchAsyncResult = mFetchAsyncResult;
                if (null == fetchAsyncResult || fetchAsyncResult.IsCompleted)
                {
                    mFetchAsyncResult = fetchAsyncResult = new AsyncValueResult<T, Cache<T>>(this, null, null, null);
                    fetch = true;
                }
            }
            // Registered before BeginFetch is called. If the fetch completes first, the set
            // manual-reset handle satisfies the wait at once, so the monitor still fires;
            // FetchedObserved then copies the outcome into this caller's result on a thread-pool
            // thread.
            new WaitHandleMonitor(fetchAsyncResult, (Action<AsyncValueResult<T, Cache<T>>, AsyncValueResult<T, Cache<T>>>)FetchedObserved,
                                  fetchAsyncResult, overallAsyncResult);
            if (fetch)
            {
                try
                {
                    // The fetch result is the state, so Fetched can find it from the inner
                    // IAsyncResult; no scheduler is given.
                    mBeginFetch(Fetched, fetchAsyncResult, null);
                }
                catch (Exception exception)
                {
                    // A synchronous throw from BeginFetch completes the shared fetch result with
                    // the error, so every current observer gets the error and the next BeginGet
                    // starts a fresh fetch.
                    fetchAsyncResult.CompleteWithError(exception, false);
                }
            }
            return overallAsyncResult;
        }

        public T EndGet(IAsyncResult asyncResult)
        {
            // This cast throws InvalidCastException for a result not made by this cache; End
            // rethrows a fetch error.
            AsyncValueResult<T, Cache<T>> overallAsyncResult = (AsyncValueResult<T, Cache<T>>)asyncResult;
            overallAsyncResult.End();
            return overallAsyncResult.Result;
        }

        public void Invalidate()
        {
            // Readers already past the Live check still complete with the content they read.
            mContentSnapshot = ExpiredSnapshot;
        }

        void Fetched(IAsyncResult asyncResult)
        {
            AsyncValueResult<T, Cache<T>> fetchAsyncResult = (AsyncValueResult<T, Cache<T>>)asyncResult.AsyncState;
            ContentTimeToLive<T> content;
            try
            {
                // A failed EndFetch leaves the previous snapshot in place and gives the error only
                // to the readers waiting on this fetch.
                content = mEndFetch(asyncResult);
            }
            catch (Exception exception)
            {
                fetchAsyncResult.CompleteWithError(exception, false);
                return;
            }
            // Example: content allowing 5 minutes, with a 30-second cache maximum, is kept 30
            // seconds; content allowing 10 seconds is kept 10.
            TimeSpan timeToLive = content.MaximumTimeToLive < mMaxLifespan ? content.MaximumTimeToLive : mMaxLifespan;
            // The snapshot is stored before the fetch result completes, so a BeginGet that finds
            // the fetch completed also finds the new content live.
            mContentSnapshot = new Snapshot<T>(content.Content, timeToLive);
            fetchAsyncResult.Complete(content.Content, false);
        }

        /// <summary>
        /// Runs on a thread-pool thread once the fetch result's handle is set, and moves either the
        /// error or the value into one caller's result.
        /// </summary>
        static void FetchedObserved(AsyncValueResult<T, Cache<T>> fetchAsyncResult,
                                    AsyncValueResult<T, Cache<T>> overallAsyncResult)
        {
            if (null != fetchAsyncResult.Exception)
            {
                overallAsyncResult.CompleteWithError(fetchAsyncResult.Exception, false);
            }
            else
            {
                overallAsyncResult.Complete(fetchAsyncResult.Result, false);
            }
        }

        #endregion

        #region Delegates

        public delegate IAsyncResult BeginFetch(AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler);

        public delegate ContentTimeToLive<T> EndFetch(IAsyncResult asyncResult);

        #endregion
    }
}
