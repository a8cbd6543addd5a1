using System;
using LORNEREX.Mobile.Net;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Runs the callbacks of the mission UI's network requests on the main loop, through the game scheduler.
    /// </summary>
    public class NetworkScheduler : IAsyncCallbackScheduler
    {
        public void Schedule(AsyncCallback _callback, IAsyncResult _asyncResult)
        {
            GameScheduler.Instance.QueueToCurrentFrame(() => _callback(_asyncResult), TimeBudgetManager.EType.UI);
        }
    }
}
