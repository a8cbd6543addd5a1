using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    /// <summary>
    /// Base for in-game widgets. The alignment and visibility hooks do nothing here, so a subclass
    /// gets behaviour only from what it overrides.
    /// </summary>
    public class UIBaseBehaviour : MonoBehaviour
    {
        [SerializeField]
        private bool m_rightHandedAlignment = false;
        private bool m_lastRightHandedAlignment = false;

        protected bool m_visible = false;

        /// <summary>
        /// Whether the widget is laid out for the right hand.
        /// </summary>
        public bool IsRightHanded { get { return m_rightHandedAlignment; } }

        public virtual void OnUIAlignmentChanged(bool _isRightHanded) { }
        public virtual void SetVisibility(bool _visible) { }

        /// <summary>
        /// Destroys the behaviour's widget tree.
        /// </summary>
        public void Destroy()
        {
            // This removes the whole GameObject and its children, not just this component; Unity
            // destroys it at the end of the frame.
            Object.Destroy(gameObject);
        }

        void OnDestroy()
        {

        }

        void OnValidate()
        {
        }
    }
}
