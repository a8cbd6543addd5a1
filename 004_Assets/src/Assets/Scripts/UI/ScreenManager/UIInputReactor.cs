/*
 * Abstract click handler for UI objects. The serialized trigger decides which call fires the
 * reaction: Unity's OnClick message, or OnDelegateClick wired as a delegate. With one trigger
 * value, a click runs DoClick through only one of the two paths.
 */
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
            if (m_trigger == ETrigger.StandardClick)
            {
                DoClick();
            }
        }

        public void OnDelegateClick()
        {
            if (m_trigger == ETrigger.DelegateClick)
            {
                DoClick();
            }
        }

        protected abstract void DoReactOnClick();

        protected void DoClick()
        {
            DoReactOnClick();
            // The listeners run after DoReactOnClick, so they see any screen change the subclass
            // has just made.
            EventDelegate.Execute(onTrigger);
        }
    }
}
