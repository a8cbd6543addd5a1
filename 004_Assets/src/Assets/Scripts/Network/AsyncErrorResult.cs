/*
 * An IAsyncResult that is completed once from outside. Complete records the exception and the
 * synchronous flag, releases waiters through a manual-reset event and runs the scheduled
 * callbacks; callbacks added afterwards run at once. The callback list and IsCompleted change
 * together under the list's lock.
 */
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
            m_scheduledCallbacks = new List<ScheduledCallback>();
            mAsyncWaitHandle = new ManualResetEvent(false);
        }

        public AsyncErrorResult( object _state ) : this()
        {
            mState = _state;
        }

        public object AsyncState { get { return mState; } }

        public WaitHandle AsyncWaitHandle { get { return mAsyncWaitHandle; } }

        public bool CompletedSynchronously { get { return mSynchronous; } }

        public bool IsCompleted { get; private set; }
        
        public Exception Exception { get; protected set; }

        /// <summary>
        /// Adds a callback to act as a middle ware before the async result callback.
        /// The callback is invoked on a background thread (not the main thread).
        /// </summary>
        /// <param name="_scheduledCallback"></param>
        public void AddScheduledCallback( ScheduledCallback _scheduledCallback )
        {
            lock (m_scheduledCallbacks)
            {
                // Checked under the same lock that Complete takes, so a callback is either queued
                // before completion or run here, never lost in between; the run happens after the
                // lock is released.
                if (!IsCompleted)
                {
                    m_scheduledCallbacks.Add(_scheduledCallback);
                    return;
                }
            }
            Run(_scheduledCallback);
        }

        public void Complete(Exception _exception, bool _synchronous)
        {
            List<ScheduledCallback> callbacks;
            lock (m_scheduledCallbacks)
            {
                Exception = _exception;
                mSynchronous = _synchronous;
                IsCompleted = true;
                // Callbacks are copied and cleared under the lock but run outside it, so slow
                // callbacks do not hold the lock against other threads.
                callbacks = new List<ScheduledCallback>(m_scheduledCallbacks);
                m_scheduledCallbacks.Clear();
            }
            // Waiters blocked in EndGetResult are released before the callbacks run.
            mAsyncWaitHandle.Set();
            callbacks.ForEach(Run);
        }

        /// <summary>
        /// Waits for the completion and gives its exception, or null when it succeeded.
        /// </summary>
        public Exception EndGetResult()
        {
            // Blocks the calling thread until Complete has run.
            mAsyncWaitHandle.WaitOne();
            return Exception;
        }

        private void Run( ScheduledCallback _scheduledCallback )
        {
            if (null == _scheduledCallback.Callback)
            {
                return;
            }
            // Without a scheduler, the callback runs on the thread that completed the result; with
            // one, the scheduler receives the callback and this result.
            if (null == _scheduledCallback.Scheduler)
            {
                _scheduledCallback.Callback(this);
            }
            else
            {
                _scheduledCallback.Scheduler.Schedule(_scheduledCallback.Callback, this);
            }
        }
    }
}
