using System;
using SharedBaseLib.Core;

namespace Assets.Scripts.UI.Screens.Popup 
{
	/// <summary>
	/// Shows popups one at a time. A queued popup shows when the one before it closes.
	/// </summary>
	public class UIPopupQueue  
	{
        /// <summary>
        /// The events of the mission the queued popups answer.
        /// </summary>
        public enum EPopupQueueType
        {
            ExitPointReached,
            MissionRetryFailed
        }

        /// <summary>
        /// Whether the end of the game counts as a success (the mission's UI reads it at its end).
        /// </summary>
        public static bool s_TRIGGER_GAME_SUCCESS = true;

        /// <summary>
        /// Actions that each show one popup. Proceed runs the first one and removes it.
        /// </summary>
        private readonly BBList<UIPopupQueueItem> m_queue;
        /// <summary>
        /// The popup on screen, or null when none is shown. While it is null, ShowPopups shows a
        /// new popup at once.
        /// </summary>
        private FramePopupBase m_shown;

        public UIPopupQueue()
        {
            m_queue = new BBList<UIPopupQueueItem>();
        }

        public void Clear()
        {
            m_queue.Clear();
        }
        public void Add(UIPopupQueueItem _delegate)
        {
            // A popup equal to the head of the queue is not added again. Only the head is
            // compared, so duplicates further back are kept.
            if(m_queue.IsEmpty() || !m_queue[0].Equals(_delegate))
                m_queue.Add(_delegate);
        }
        public void Proceed()
        {
            if (m_queue.IsEmpty()) return;
            var current = m_queue[0];
            // Removed before it runs, so a popup that closes during its own Show proceeds to the
            // next one and does not run again.
            m_queue.Remove(current);
            current();
        }
	
        /// <summary>
        /// The popup of a decision of the mission.
        /// </summary>
        public DecisionScenePopupQueueData BuildDecisionScenePopup(EPopupQueueType _queueType)
        {
            return new DecisionScenePopupQueueData(_queueType);
        }

        /// <summary>
        /// A popup of the kind, answering a queue event.
        /// </summary>
        public FramePopupBase BuildFrameWithReason(UIPopupBase.EType _type, EPopupQueueType _queueType)
        {
            return new FramePopupBase(_type, _queueType, null);
        }

        /// <summary>
        /// A popup of the kind, giving a reason.
        /// </summary>
        public FramePopupBase BuildFrameWithReason(UIPopupBase.EType _type, IPopupReason _reason)
        {
            // A popup with a reason gets the first queue type, the enum's default value.
            return new FramePopupBase(_type, default(EPopupQueueType), _reason);
        }

        /// <summary>
        /// Queues the popup: it shows once the popups before it are closed.
        /// </summary>
        public void ShowPopups(FramePopupBase _popup)
        {
            Action closed = _popup.OnClosed;
            // Wraps the popup's own close handler: that handler runs first, then the next queued
            // popup shows.
            _popup.OnClosed = () =>
            {
                if (closed != null)
                {
                    closed();
                }
                m_shown = null;
                Proceed();
            };
            Add(() =>
            {
                m_shown = _popup;
                _popup.Show();
            });
            if (m_shown == null)
            {
                Proceed();
            }
        }

        /// <summary>
        /// Shows the popup now, ahead of the queued ones.
        /// </summary>
        public void ShowPopupsSynced(FramePopupBase _popup)
        {
            Action closed = _popup.OnClosed;
            _popup.OnClosed = () =>
            {
                if (closed != null)
                {
                    closed();
                }
                m_shown = null;
                Proceed();
            };
            // Any popup already shown is not closed. Each of the two popups calls Proceed when it
            // closes.
            m_shown = _popup;
            _popup.Show();
        }
	}
}
