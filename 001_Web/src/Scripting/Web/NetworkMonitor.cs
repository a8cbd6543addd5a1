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
        static ReachabilityLevel mInternetReachability;
        static readonly Cache<ReachabilityLevel> mInternetReachabilityCache;
        static readonly Uri mInternetEndpoint;
        static readonly Uri mResource;
        static readonly HttpClient mPingClient;

        #endregion

        #region Constructors/Destructor

        static NetworkMonitor()
        {
        }

        #endregion

        #region Methods

        public static void EnregisterRepairConnection(Action repairConnection)
        {
        }

        static void InternetReachabilityInvoked(IAsyncResult asyncResult)
        {
        }

        static void HandleNetworkReachability(
            AsyncValueResult<ContentTimeToLive<ReachabilityLevel>, AsyncReachabilityResultContext> overallAsyncResult)
        {
        }

        static void AcquiredInternetReachabilityResponse(IAsyncResult asyncResult)
        {
        }

        static void ReachabilityChangedInvoked(IAsyncResult asyncResult)
        {
        }

        #endregion

        #region Delegates

        delegate object DynamicInvoke(params object[] args);

        #endregion
    }
}
