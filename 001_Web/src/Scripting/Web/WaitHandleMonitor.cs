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
        {
        }

        public WaitHandleMonitor(WaitHandle waitHandle, Delegate method, params object[] args)
        {
        }

        #endregion

        #region Methods

        void WaitHandleCompleted(object state, bool timedOut)
        {
        }

        void UnregisterWaitHandle()
        {
        }

        #endregion
    }
}
