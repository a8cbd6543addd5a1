using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The view of a logic entity in the scene: once the entity is gone, the view is put on the destroy check list and
    /// destroyed at the end of the frame that checks it.
    /// </summary>
    public class ViewService : MonoBehaviour
    {
        private bool m_destroyRequested;

        public void AddToDestroyCheckList()
        {
            m_destroyRequested = true;
        }

        private void LateUpdate()
        {
            if (m_destroyRequested)
            {
                Destroy(gameObject);
            }
        }
    }
}
