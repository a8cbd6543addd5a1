using System;
using System.Threading;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The result of a call of the mission's UI that completed at once, with its state.
    /// </summary>
    public class CompletedAsyncResult : IAsyncResult
    {
        public CompletedAsyncResult(object _asyncState)
        {
            AsyncState = _asyncState;
        }

        public object AsyncState { get; private set; }

        public WaitHandle AsyncWaitHandle
        {
            get { return new ManualResetEvent(true); }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }
}
