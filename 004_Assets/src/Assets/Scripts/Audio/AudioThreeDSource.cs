namespace Assets.Scripts.Audio
{
    using UnityEngine;

    public class AudioThreeDSource : MonoBehaviour
    {
        private Transform m_parentTransform;

        public Transform ParentTransform
        {
            set
            {
                m_parentTransform = value;
            }
        }

        /// <summary>
        /// Follows position only, once each frame, and does nothing until a parent is set.
        /// </summary>
        private void Update()
        {
            // note: as normal sources would be confusely moved, track the origin and parent it
            if (m_parentTransform != null)
            {
                transform.position = m_parentTransform.position;
            }
        }
    }
}
