using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public abstract class BehaviourSingleton<T> : MonoBehaviour where T : BehaviourSingleton<T>
    {
        private static T m_instance;
        private static object m_lock = new object();
        private static bool m_quitting = false;

        public static void Reset()
        {
        }

        public void Init()
        {
        }

        public void Purge()
        {
            if (m_inited)
            {
                m_inited = false;
                OnPurge();
            }
        }

        private void DestroyInstance()
        {
            m_instance = null;
        }

        private void OnDestroy()
        {
        }

        protected virtual void OnInit()
        {
        }

        protected virtual void OnPurge()
        {
        }

        private bool m_inited;
    }
}
