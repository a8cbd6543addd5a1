using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Assets.Scripts.UI.Network;
using Timer = System.Timers.Timer;

namespace Assets.Scripts.Network
{
    public partial class AsyncErrorResult : IAsyncResult
    {
        protected List<ScheduledCallback> m_scheduledCallbacks;
        protected readonly ManualResetEvent mAsyncWaitHandle;
        protected readonly object mState;
        protected bool mSynchronous;

        public AsyncErrorResult()
        {
        }

        public AsyncErrorResult( object _state )
        {
            mState = _state;
        }
        
        public Exception Exception { get; protected set; }

        /// <summary>
        /// Adds a callback to act as a middle ware before the async result callback.
        /// The callback is invoked on a background thread (not the main thread).
        /// </summary>
        /// <param name="_scheduledCallback"></param>
        public void AddScheduledCallback( ScheduledCallback _scheduledCallback )
        {
            
        }

        public void Complete(Exception _exception, bool _synchronous)
        {
            
        }
    }
}
