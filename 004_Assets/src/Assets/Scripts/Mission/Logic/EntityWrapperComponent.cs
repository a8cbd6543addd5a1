/*
 * A Unity MonoBehaviour that wraps a GameObjectEntity and offers an initialization event. Handlers
 * that subscribe after initialization has already happened are still called. The entity is stored
 * in a field exposed through a read-write property.
 */
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public class EntityWrapperComponent : MonoBehaviour
    {
        public delegate void IsInitializedHandler(EntityWrapperComponent _wraper);

        private GameObjectEntity m_entity;

        private event IsInitializedHandler m_OnInitialized;

        public event IsInitializedHandler OnInitialized
        {
            // If initialization has already happened, the new handler runs at once. It is still
            // added afterwards, so it will also fire on any later raise of the event.
            add
            {
                if (IsInitialized)
                {
                    value(this);
                }
                m_OnInitialized += value;
            }
            remove
            {
                m_OnInitialized -= value;
            }
        }

        /// <summary>
        /// Only this class can change it, so outside code can read the state but not fake it.
        /// </summary>
        public bool IsInitialized { private set; get; }

        public void Start()
        {
        }

        /// <summary>
        /// Called when being set to active
        /// </summary>
        public void OnEnable()
        {
        }

        /// <summary>
        /// Called before being set to inactive
        /// </summary>
        public void OnDisable()
        {
        }

        public GameObjectEntity Entity { set { m_entity = value; } get { return m_entity; } }
    }
}
