using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// Creates and destroys the tutorial flows that a tutorial runs under itself, one of each type at a time.
    /// </summary>
    public class TutorialManager : MonoBehaviour
    {
        private static TutorialManager s_instance;

        private readonly Dictionary<Type, TutorialFlowBase> m_flows = new Dictionary<Type, TutorialFlowBase>();

        public static TutorialManager Instance
        {
            get
            {
                if (s_instance == null)
                {
                    GameObject host = new GameObject("TutorialManager");
                    DontDestroyOnLoad(host);
                    s_instance = host.AddComponent<TutorialManager>();
                }
                return s_instance;
            }
        }

        /// <summary>
        /// The flow of the type under the parent (the one the parent's prefab holds, else a new one), activated the first
        /// time.
        /// </summary>
        public T CreateTutorialFlow<T>(Transform _parent) where T : TutorialFlowBase
        {
            TutorialFlowBase flow;
            if (m_flows.TryGetValue(typeof(T), out flow) && flow != null)
                return (T)flow;

            T created = _parent.GetComponentInChildren<T>(true);
            if (created == null)
            {
                GameObject host = new GameObject(typeof(T).Name);
                host.transform.parent = _parent;
                created = host.AddComponent<T>();
            }
            m_flows[typeof(T)] = created;
            created.Activate();
            return created;
        }

        /// <summary>Deactivates and destroys the flow of the type, if there is one.</summary>
        public void DestroyTutorialFlow<T>() where T : TutorialFlowBase
        {
            TutorialFlowBase flow;
            if (!m_flows.TryGetValue(typeof(T), out flow))
                return;

            m_flows.Remove(typeof(T));
            if (flow == null)
                return;

            if (flow.IsActive)
                flow.Deactivate();
            Destroy(flow.gameObject);
        }

        private void OnDestroy()
        {
            if (s_instance == this)
                s_instance = null;
        }
    }
}
