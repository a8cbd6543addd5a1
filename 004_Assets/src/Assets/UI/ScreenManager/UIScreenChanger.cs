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
            set{}
        }

        public UIScreen Screen
        {
            set{}
        }

        public UITweener InTween
        {
            set{}
        }

        public UITweener OutTween
        {
            set{}
        }

        void Awake()
        {
        }

        protected override void DoReactOnClick()
        {
        }
    }
}
