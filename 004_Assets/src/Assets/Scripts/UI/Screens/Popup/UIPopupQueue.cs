using SharedBaseLib.Core;

namespace Assets.Scripts.UI.Screens.Popup 
{
	public class UIPopupQueue  
	{
        private readonly BBList<UIPopupQueueItem> m_queue;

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
            if(m_queue.IsEmpty() || !m_queue[0].Equals(_delegate))
                m_queue.Add(_delegate);
        }
        public void Proceed()
        {
            if (m_queue.IsEmpty()) return;
            var current = m_queue[0];
            m_queue.Remove(current);
            current();
        }
	}
}
