/*
 * Calls a delegate with fixed arguments once a wait handle is set, using a thread-pool wait with
 * no timeout that fires once. Cache uses it to finish each reader's result when the shared fetch
 * completes. The registration is released at most once, by the wait callback or by the constructor
 * when the handle was already set.
 */
#region Using Directives

using System;
using System.Threading;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class WaitHandleMonitor
    {
        #region Private Data Members

        volatile bool mCompleted;
        readonly Delegate mMethod;
        readonly object[] mArgs;
        InterlockedObject<RegisteredWaitHandle> mRegisteredWaitHandle;

        #endregion

        #region Constructors/Destructor

        public WaitHandleMonitor(IAsyncResult asyncResult, Delegate method, params object[] args)
            : this(asyncResult.AsyncWaitHandle, method, args)
        {
        }

        public WaitHandleMonitor(WaitHandle waitHandle, Delegate method, params object[] args)
        {
            mMethod = method;
            mArgs = args;
            mRegisteredWaitHandle = new InterlockedObject<RegisteredWaitHandle>();
            // If the handle is already set, the callback can run on another thread before Exchange
            // stores the registration; it then finds nothing to unregister, and the mCompleted
            // check below unregisters instead.
            mRegisteredWaitHandle.Exchange(
                ThreadPool.RegisterWaitForSingleObject(waitHandle, WaitHandleCompleted, null, Timeout.Infinite, true));
            if (mCompleted)
            {
                UnregisterWaitHandle();
            }
        }

        #endregion

        #region Methods

        void WaitHandleCompleted(object state, bool timedOut)
        {
            mCompleted = true;
            UnregisterWaitHandle();
            // Runs on a thread-pool thread; DynamicInvoke wraps an exception from the method in
            // TargetInvocationException.
            mMethod.DynamicInvoke(mArgs);
        }

        void UnregisterWaitHandle()
        {
            RegisteredWaitHandle registeredWaitHandle = mRegisteredWaitHandle.Exchange(null);
            if (null != registeredWaitHandle)
            {
                registeredWaitHandle.Unregister(null);
            }
        }

        #endregion
    }
}
