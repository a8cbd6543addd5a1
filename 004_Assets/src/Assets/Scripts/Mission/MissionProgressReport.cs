using System;
using Assets.Scripts.UI.Network;
using Assets.Scripts.Mission.UI;

namespace Assets.Scripts.Mission
{
    /// <summary>
    /// Reports the player's progress in the missions, at the end of one.
    /// </summary>
    public class MissionProgressReport
    {
        /// <summary>
        /// Reports the missions newly done: the progress is kept on the device, so the report completes at once and
        /// its callbacks get the data as the result's state.
        /// </summary>
        public void NewlyDoneMissionIdReport(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _data, UINetworkAdaptor.DataStoreRequestFunction _request)
        {
            // The result is complete when created; _asyncCallback is called without a check and
            // must not be null, while _onFinished is optional and gets the same result.
            IAsyncResult result = new CompletedAsyncResult(_data);
            _asyncCallback(result);
            if (_onFinished != null)
            {
                _onFinished(result);
            }
        }
    }
}
