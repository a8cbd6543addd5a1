using System.Collections.Generic;
using System.Collections.ObjectModel;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Motion.Hotspots;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// The logic entity of an off-mesh link (climb, balance, jump), carried by the link's game object
    /// </summary>
    public class OffMeshLinkEntity : MonoBehaviour, IEntity
    {
        private readonly List<IComponent> m_components = new List<IComponent>();
        private readonly List<IUpdateableComponent> m_updateableComponents = new List<IUpdateableComponent>();

        public event EntityManager.EntityRegistrationDelegate OnEntityRegistered;

        public event EntityManager.EntityRegistrationDelegate OnEntityInitialized;

        public event EntityManager.EntityRegistrationDelegate OnEntityUnregistered;

        /// <summary>
        /// The link continuing this one without a stop, if any
        /// </summary>
        public OffMeshLinkEntity SeamlessSibling { get; set; }

        /// <summary>
        /// The id of the NPC that is on the link, null while it is free
        /// </summary>
        public uint? UsingNpcId { get; set; }

        public bool IsValid { get { return !Id.Equals(EntityId.InvalidId); } }

        public EntityId Id { get; set; }

        public EType Type { get; protected set; }

        public Definition Definition { get; protected set; }

        public EntityStats EntityStats { get; protected set; }

        public ReadOnlyCollection<IComponent> LogicComponents { get { return m_components.AsReadOnly(); } }

        public ReadOnlyCollection<IUpdateableComponent> UpdateableLogicComponents { get { return m_updateableComponents.AsReadOnly(); } }

        public bool IsActive { get { return enabled; } set { enabled = value; } }

        public bool IsReadyForUpdate { get; private set; }

        public T FindComponent<T>() where T : IComponent
        {
            foreach (IComponent component in m_components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return default(T);
        }

        public void SortComponents()
        {
            m_components.Sort((_a, _b) => _a.Priority.CompareTo(_b.Priority));
            m_updateableComponents.Sort((_a, _b) => _a.Priority.CompareTo(_b.Priority));
        }

        /// <summary>
        /// The level data of the link: which kind of parcour link it is.
        /// </summary>
        public OffMeshLinkComponent LinkComponent { get; private set; }

        /// <summary>
        /// Hands the entity the level data of its link.
        /// </summary>
        public void Initialize(OffMeshLinkComponent _linkComponent)
        {
            LinkComponent = _linkComponent;
        }

        public void OnRegistered()
        {
            IsReadyForUpdate = true;
            if (OnEntityRegistered != null)
            {
                OnEntityRegistered(this);
            }
            if (OnEntityInitialized != null)
            {
                OnEntityInitialized(this);
            }
        }

        public void OnUnregistered()
        {
            IsReadyForUpdate = false;
            if (OnEntityUnregistered != null)
            {
                OnEntityUnregistered(this);
            }
        }
    }
}
