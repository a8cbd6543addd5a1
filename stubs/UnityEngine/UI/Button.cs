// Stand-in for Unity's UnityEngine.UI.Button: a uGUI button whose onClick event runs its listeners when it is clicked.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent m_onClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_onClick; }
            set { m_onClick = value; }
        }

        // a tap on the button's object (NGUI's UICamera sends OnClick) clicks it
        private void OnClick()
        {
            // Unlike Unity, interactable is never checked.
            if (isActiveAndEnabled)
            {
                m_onClick.Invoke();
            }
        }
    }
}
