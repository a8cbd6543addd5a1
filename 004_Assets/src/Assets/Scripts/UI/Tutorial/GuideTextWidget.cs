/*
 * Fills a guide panel's title, text and button label, and runs a caller's callback when its button
 * is clicked. Set replaces the stored callback with the new one, or with none when it is null. It
 * also hooks OnButtonClick onto the button's onClick, and OnButtonClick runs every stored
 * delegate.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    public class GuideTextWidget : MonoBehaviour
    {
        [SerializeField]
        private UISprite m_icon;

        [SerializeField]
        private UIExtendedLabel m_title;

        [SerializeField]
        private UIExtendedLabel m_text;

        [SerializeField]
        private GameObject m_button;

        [SerializeField]
        private UIExtendedLabel m_buttonLabel;

        private readonly System.Collections.Generic.List<EventDelegate> m_eventDelegates = new System.Collections.Generic.List<EventDelegate>();

        public struct Data
        {
            public class Defaults
            {
                private static string m_buttonText;
            }
            private static Defaults m_default;

            public string Title;
            public string Text;
            public string ButtonText;
        }

        private void Awake()
        {
            // Adds the scale-out button behaviour once, when the widget wakes; m_button must be
            // assigned by then.
            m_button.AddComponent<UIButtonScaleOut>();
        }

        private void OnButtonClick()
        {
            if (m_eventDelegates != null)
            {
                foreach (var eventDelegate in m_eventDelegates)
                {
                    eventDelegate.Execute();
                }
            }
        }

        public void Set(Data _data, EventDelegate.Callback _callback)
        {
            m_title.SetToDefaultText(_data.Title);
            m_text.SetToDefaultText(_data.Text);
            m_buttonLabel.SetToDefaultText(_data.ButtonText);
            // Clearing first keeps at most one callback, so a second Set replaces the first
            // caller's action.
            m_eventDelegates.Clear();
            if (_callback != null)
                m_eventDelegates.Add(new EventDelegate(_callback));

            EventDelegate.Add(m_button.GetComponent<UIButton>().onClick, OnButtonClick);
        }
    }
}
