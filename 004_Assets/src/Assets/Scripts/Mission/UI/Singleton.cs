using System;
using Assets.Scripts.UI.Network;
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// A behaviour of the mission's UI with one instance (UiMain, the scene's UI parts): a BehaviourSingleton that
    /// also reads the results of the network requests it makes.
    /// </summary>
    public abstract class Singleton<T> : BehaviourSingleton<T> where T : Singleton<T>
    {
        /// <summary>
        /// The one instance.
        /// </summary>
        public static T Get()
        {
            return Instance;
        }

        protected virtual void OnDestroy()
        {
            Purge();
        }

        /// <summary>
        /// Whether the request the result answers succeeded: it completed without an error. An error is reported
        /// unless <paramref name="_silent"/>.
        /// </summary>
        protected bool ResultFromAsyncResult(IAsyncResult _asyncResult, bool _silent = false)
        {
            if (_asyncResult == null || !_asyncResult.IsCompleted)
            {
                return false;
            }
            Exception failure = UINetworkAdaptor.ErrorOfResult(_asyncResult);
            if (failure != null && !_silent)
            {
                error(ErrorManager.ErrorFunction.Network, failure);
            }
            return failure == null;
        }

        /// <summary>
        /// Reports an error of the given kind.
        /// </summary>
        protected void error(ErrorManager.ErrorFunction _function, Exception _error)
        {
            ErrorManager.Report(_function, _error);
        }
    }
}
