/*
 * Finds how far the device can reach over the network and caches the answer for 30 seconds. On a
 * cache miss, BeginInternetReachability reads Unity's Application.internetReachability on the
 * application thread through UnityInvoke. If the platform reports no network, the answer is None;
 * otherwise a GET of a fixed resource on the server endpoint decides between Local and one of the
 * two Internet levels. A failed ping may call the repair action registered through
 * EnregisterRepairConnection.
 */
#region Using Directives

using System;
using UnityEngine;
using LORNEREX.Mobile.Net.Http;
using RequestContext = LORNEREX.Mobile.Net.OwnerContext<object, object>;

#endregion

namespace LORNEREX.Mobile.Net
{
    public enum ReachabilityLevel
    {
        None,
        Local,
        InternetViaDataCarrier,
        Internet
    }

    public sealed class InternetReachabilityEventArgs : EventArgs
    {
        #region Constructors/Destructor

        public InternetReachabilityEventArgs(ReachabilityLevel reachability)
        {
        }

        #endregion
    }

    public static class NetworkMonitor
    {
        #region Private Data Members

        static readonly InterlockedObject<Action> mRepairConnection;
        /// <summary>
        /// The last level returned by EndGetInternetReachability.
        /// </summary>
        static ReachabilityLevel mInternetReachability;
        static readonly Cache<ReachabilityLevel> mInternetReachabilityCache;
        static readonly Uri mInternetEndpoint;
        static readonly Uri mResource;
        static readonly HttpClient mPingClient;

        #endregion

        #region Constructors/Destructor

        static NetworkMonitor()
        {
            mRepairConnection = new InterlockedObject<Action>();
            // The game server is the known host to reach: ACIER_SERVER_URL, as NetworkDataStore reads it.
            mInternetEndpoint = new Uri(Environment.GetEnvironmentVariable("ACIER_SERVER_URL") ?? "http://127.0.0.1:8330/acier/v1/api");
            mResource = new Uri("hotspot-detect.html", UriKind.Relative);
            // A client of its own with a 10-second timeout, no scheduler and one request at a
            // time.
            mPingClient = new HttpClient(mInternetEndpoint, null, false, 10000);
            // Each ContentTimeToLive here is made with no limit of its own, so every answer is
            // kept for 30 seconds.
            mInternetReachabilityCache = new Cache<ReachabilityLevel>(TimeSpan.FromSeconds(30),
                                                                      BeginInternetReachability, EndInternetReachability);
        }

        #endregion

        #region Methods

        public static void EnregisterRepairConnection(Action repairConnection)
        {
            // Replaces the action atomically; passing null means failed pings repair nothing.
            mRepairConnection.Exchange(repairConnection);
        }

        /// <summary>
        /// Finds how far the network reaches: no network, a network without the Internet, or the Internet (checked by
        /// fetching a known page); the answer is kept for a while.
        /// </summary>
        public static IAsyncResult BeginGetInternetReachability(AsyncCallback callback, object state,
                                                                IAsyncCallbackScheduler scheduler = null)
        {
            // Concurrent callers share one check through the cache, and a live answer completes
            // synchronously.
            return mInternetReachabilityCache.BeginGet(callback, state, scheduler);
        }

        public static ReachabilityLevel EndGetInternetReachability(IAsyncResult asyncResult)
        {
            mInternetReachability = mInternetReachabilityCache.EndGet(asyncResult);
            return mInternetReachability;
        }

        static IAsyncResult BeginInternetReachability(AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler)
        {
            AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext> overallAsyncResult =
                new AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext>(
                    new AsyncReachabilityResultContext(), callback, state, scheduler);
            // Taken when the check starts, so an action registered during the check is not called;
            // the action is read again before the call, so one removed meanwhile is not called
            // either.
            overallAsyncResult.Context.AttemptRepair = null != mRepairConnection.Value;
            DynamicInvoke readReachability = delegate
            {
                return UnityEngine.Application.internetReachability;
            };
            // The argument array holds one empty array because DynamicInvoke passes it as the
            // single params argument. The read runs on the dispatcher's owning thread, or at once
            // when there is none, and InternetReachabilityInvoked gets the overall result as its
            // state.
            UnityInvoke.Application.BeginInvoke(readReachability, new object[] { new object[0] },
                                                InternetReachabilityInvoked, overallAsyncResult, null);
            return overallAsyncResult;
        }

        static ContentTimeToLive<ReachabilityLevel> EndInternetReachability(IAsyncResult asyncResult)
        {
            AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext> overallAsyncResult =
                (AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext>)asyncResult;
            // End rethrows an exception the check completed with, which the cache then passes to
            // its readers.
            overallAsyncResult.End();
            return overallAsyncResult.Result;
        }

        static void InternetReachabilityInvoked(IAsyncResult asyncResult)
        {
            AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext> overallAsyncResult =
                (AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext>)asyncResult.AsyncState;
            // EndInvoke returns the boxed NetworkReachability that the delegate returned.
            overallAsyncResult.Context.InternetReachability = (NetworkReachability)UnityInvoke.Application.EndInvoke(asyncResult);
            HandleNetworkReachability(overallAsyncResult);
        }

        static void HandleNetworkReachability(
            AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext> overallAsyncResult)
        {
            // With no network reported, the answer is None and no ping is sent.
            if (NetworkReachability.NotReachable == overallAsyncResult.Context.InternetReachability)
            {
                overallAsyncResult.Complete(new ContentTimeToLive<ReachabilityLevel>(ReachabilityLevel.None), false);
                return;
            }
            // The ping has no modifiers or payloads, and the overall result is its state; neither
            // the call nor the client gives a scheduler, so the callback runs on the thread that
            // completes the request.
            mPingClient.BeginSend(mResource.ToString(), HttpVerb.GET, null, null, null,
                                  AcquiredInternetReachabilityResponse, overallAsyncResult);
        }

        static void AcquiredInternetReachabilityResponse(IAsyncResult asyncResult)
        {
            AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext> overallAsyncResult =
                (AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext>)asyncResult.AsyncState;
            bool reached;
            try
            {
                // A status outside 2xx counts as not reached, as does a MobileNetException such as
                // a timeout or trust failure; other exceptions from EndSend are not caught here.
                reached = mPingClient.EndSend(asyncResult).Succeeded;
            }
            catch (MobileNetException)
            {
                reached = false;
            }
            // Example: a successful ping with ReachableViaCarrierDataNetwork gives
            // InternetViaDataCarrier, with ReachableViaLocalAreaNetwork gives Internet, and a
            // failed ping gives Local.
            ReachabilityLevel reachability = !reached ? ReachabilityLevel.Local
                : NetworkReachability.ReachableViaCarrierDataNetwork == overallAsyncResult.Context.InternetReachability
                    ? ReachabilityLevel.InternetViaDataCarrier : ReachabilityLevel.Internet;
            Action repairConnection = mRepairConnection.Value;
            // The repair action runs synchronously on this callback's thread, before the answer is
            // completed.
            if (!reached && overallAsyncResult.Context.AttemptRepair && null != repairConnection)
            {
                repairConnection();
            }
            // The cache's Fetched callback was given no scheduler, so completing here runs it
            // inline; it stores the snapshot and wakes the waiting readers.
            overallAsyncResult.Complete(new ContentTimeToLive<ReachabilityLevel>(reachability), false);
        }

        static void ReachabilityChangedInvoked(IAsyncResult asyncResult)
        {
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Takes a params array, so DynamicInvoke receives its arguments as one object[].
        /// </summary>
        delegate object DynamicInvoke(params object[] args);

        #endregion
    }
}
