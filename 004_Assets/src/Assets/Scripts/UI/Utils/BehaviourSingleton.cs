/*
 * Gives each MonoBehaviour subclass T one shared instance, found in the scene or created on a new
 * object on first access. Its OnInit and OnPurge hooks each run once per init cycle. Access is
 * locked, and the static fields are separate for each T.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public abstract class BehaviourSingleton<T> : MonoBehaviour where T : BehaviourSingleton<T>
    {
        private static T m_instance;
        private static object m_lock = new object();
        private static bool m_quitting = false;

        /// <summary>
        /// The one instance: the one in the scene, else one created on its own object (kept across scene loads).
        /// </summary>
        public static T Instance
        {
            get
            {
                lock (m_lock)
                {
                    // Unity's null check also treats a destroyed instance as null, so after a
                    // destroy the next access finds or creates a new one.
                    if (m_instance == null && !m_quitting)
                    {
                        m_instance = FindObjectOfType<T>();
                        if (m_instance == null)
                        {
                            GameObject owner = new GameObject(typeof(T).Name);
                            DontDestroyOnLoad(owner);
                            m_instance = owner.AddComponent<T>();
                        }
                        // Init is guarded by m_inited, so an instance that is already inited does
                        // not run OnInit again.
                        m_instance.Init();
                    }
                    return m_instance;
                }
            }
        }

        public static void Reset()
        {
            lock (m_lock)
            {
                m_instance = null;
                m_quitting = false;
            }
        }

        /// <summary>
        /// Makes this instance, made with new rather than placed on a GameObject, the one instance.
        /// </summary>
        protected void HoldAsInstance()
        {
            lock (m_lock)
            {
                // Overwrites any earlier instance.
                m_instance = (T)this;
            }
            Init();
        }

        public void Init()
        {
            if (!m_inited)
            {
                m_inited = true;
                OnInit();
            }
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
            Purge();
            // Only the registered instance clears the static field, so destroying a second copy
            // leaves the first in place.
            if (m_instance == this)
            {
                DestroyInstance();
            }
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
