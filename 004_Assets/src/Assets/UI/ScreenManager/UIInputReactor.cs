using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public abstract class UIInputReactor : MonoBehaviour
    {
        public enum ETrigger
        {
            DelegateClick,
            StandardClick
        }

        [SerializeField]
        private ETrigger m_trigger;

        public System.Collections.Generic.List<EventDelegate> onTrigger;

        void OnClick()
        {
        }

        public void OnDelegateClick()
        {
        }

        protected abstract void DoReactOnClick();

        protected void DoClick()
        {
        }
    }
}
