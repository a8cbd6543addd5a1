/*
 * Holds the per-check state that NetworkMonitor carries on its asynchronous result. It keeps the
 * platform's reachability, as read on the application thread, and whether a repair action was
 * registered when the check began, so that a failed ping later knows whether it may call that
 * action.
 */
#region Using Directives

using UnityEngine;
using LORNEREX.Mobile.Net.Http;

#endregion

namespace LORNEREX.Mobile.Net
{
    internal class AsyncReachabilityResultContext
    {
        #region Private Data Members

        NetworkReachability mInternetReachability;
        bool mAttemptRepair;

        #endregion

        #region Constructors/Destructor

        public AsyncReachabilityResultContext()
        {
        }

        #endregion

        #region Properties/Indexers/Events

        public NetworkReachability InternetReachability
        {
            get { return mInternetReachability; }
            set
            {
                mInternetReachability = value;
            }
        }

        public bool AttemptRepair
        {
            get { return mAttemptRepair; }
            set
            {
                mAttemptRepair = value;
            }
        }

        #endregion
    }
}
