using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIBaseBehaviour : MonoBehaviour
    {
        [SerializeField]
        private bool m_rightHandedAlignment = false;
        private bool m_lastRightHandedAlignment = false;

        protected bool m_visible = false;

        public virtual void OnUIAlignmentChanged(bool _isRightHanded) { }
        public virtual void SetVisibility(bool _visible) { }

        void OnDestroy()
        {

        }

        void OnValidate()
        {
        }
    }
}
