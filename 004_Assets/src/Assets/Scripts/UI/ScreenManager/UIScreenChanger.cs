/*
 * Reacts to a click by changing screen. A directly referenced screen is pushed with only the in
 * tween. Otherwise the screen manager switches to the serialized id with both tweens. The setters
 * let code configure the target and tweens instead of the inspector.
 */
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UIScreenChanger : UIInputReactor
    {
        [SerializeField]
        private UIScreen m_screen;

        [SerializeField]
        private EScreenID m_screenID;

        [SerializeField]
        private UITweener m_in;

        [SerializeField]
        private UITweener m_out;

        public void OnValidate()
        {
        }

        public EScreenID ScreenID
        {
            set { m_screenID = value; }
        }

        public UIScreen Screen
        {
            set { m_screen = value; }
        }

        public UITweener InTween
        {
            set { m_in = value; }
        }

        public UITweener OutTween
        {
            set { m_out = value; }
        }

        void Awake()
        {
        }

        /// <summary>Shows its screen (the screen manager's one of its id when it names none), remembering the one left.</summary>
        protected override void DoReactOnClick()
        {
            if (m_screen != null)
            {
                // PushScreen registers the screen first if its id is unknown, so a screen outside
                // the scene data can still be shown.
                UIScreenManager.Instance.PushScreen(m_screen, m_in);
            }
            else
            {
                // ChangeScreen logs a warning and does nothing when no screen is registered or
                // loadable for the id.
                UIScreenManager.Instance.ChangeScreen(m_screenID, new UITweenHandle(m_in, m_out));
            }
        }
    }
}
