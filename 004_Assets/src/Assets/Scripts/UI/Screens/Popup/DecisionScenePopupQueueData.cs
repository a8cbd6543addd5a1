using System;

namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>
    /// The popup at a decision of the mission (its exit reached): closed, or its revive time elapsed, the mission goes on.
    /// </summary>
    public class DecisionScenePopupQueueData : FramePopupBase
    {
        public DecisionScenePopupQueueData(UIPopupQueue.EPopupQueueType _queueType)
            : base(UIPopupBase.EType.NetworkErrorCancel, _queueType, null)
        {
        }

        /// <summary>
        /// Runs when the time to revive has elapsed.
        /// </summary>
        public Action OnReviveElapsed { get; set; }
    }
}
