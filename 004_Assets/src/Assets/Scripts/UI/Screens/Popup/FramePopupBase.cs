using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>
    /// A popup the popup queue shows in turn: its kind, the queue event or reason it answers, and what runs once it
    /// is closed.
    /// </summary>
    public class FramePopupBase
    {
        public FramePopupBase(UIPopupBase.EType _type, UIPopupQueue.EPopupQueueType _queueType, IPopupReason _reason)
        {
            Type = _type;
            QueueType = _queueType;
            Reason = _reason;
        }

        public UIPopupBase.EType Type { get; private set; }

        public UIPopupQueue.EPopupQueueType QueueType { get; private set; }

        public IPopupReason Reason { get; private set; }

        /// <summary>
        /// Runs once the popup is closed.
        /// </summary>
        public Action OnClosed { get; set; }

        /// <summary>
        /// Shows the popup on the popup screen; its button closes it.
        /// </summary>
        public virtual void Show()
        {
            string message = Reason != null ? Reason.Message : QueueType.ToString();
            UIPopup.SetPopupData(EPopup.GenericPopup, UIPopup.EContentType.Response, Type.ToString(), message, new List<UIPopup.Button.Action> { _value => Close() });
            UIPopup.Popup(EPopup.GenericPopup);
        }

        /// <summary>
        /// The popup is closed: what waits for it runs.
        /// </summary>
        public void Close()
        {
            if (OnClosed != null)
            {
                OnClosed();
            }
        }
    }
}
