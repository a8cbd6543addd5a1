/*
 * Pairs an AsyncCallback with the IAsyncCallbackScheduler meant to run it, and either may be null.
 * Both are fixed at construction, since only the class itself can set them; the data store
 * attaches one to each result it creates.
 */
using LORNEREX.Mobile.Net;
using System;

namespace Assets.Scripts.Network
{
    public class ScheduledCallback
    {
        private AsyncCallback m_Callback;
        private IAsyncCallbackScheduler m_Scheduler;

        public ScheduledCallback(AsyncCallback _callback, IAsyncCallbackScheduler _scheduler)
        {
            m_Callback = _callback;
            m_Scheduler = _scheduler;
        }

        public AsyncCallback Callback
        {
            get { return m_Callback; }
            private set { m_Callback = value; }
        }

        public IAsyncCallbackScheduler Scheduler
        {
            get { return m_Scheduler; }
            private set { m_Scheduler = value; }
        }
    }
}
