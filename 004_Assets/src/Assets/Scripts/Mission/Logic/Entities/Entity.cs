/*
 * Holds an entity's components in insertion order, with the updateable ones mirrored in a second
 * list, and drives them through registration. AddComponent files a component into one or both
 * lists. SetDefinition adds the definition component once. SortComponents reorders both lists by
 * Priority. OnRegistered and OnUnregistered notify each component and raise the entity's events.
 * The gameObject and transform properties return non-null only when the instance is a
 * GameObjectEntity.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A logic entity: an id, a type and the logic components it carries
    /// </summary>
    public class Entity : IEntity
    {
        private readonly List<IComponent> m_components = new List<IComponent>();
        /// <summary>
        /// A subset of m_components. Only AddComponent adds to it, so the two lists stay in step as
        /// long as components enter through that method.
        /// </summary>
        private readonly List<IUpdateableComponent> m_updateableComponents = new List<IUpdateableComponent>();
        private bool m_isActive = true;

        public event EntityManager.EntityRegistrationDelegate OnEntityRegistered;

        public event EntityManager.EntityRegistrationDelegate OnEntityInitialized;

        public event EntityManager.EntityRegistrationDelegate OnEntityUnregistered;

        public bool IsValid { get { return !Id.Equals(EntityId.InvalidId); } }

        public EntityId Id { get; set; }

        /// <summary>
        /// The GameObject of the entity, null when it has none
        /// </summary>
        public UnityEngine.GameObject gameObject
        {
            get
            {
                GameObjectEntity gameObjectEntity = this as GameObjectEntity;
                return gameObjectEntity != null ? gameObjectEntity.GameObject : null;
            }
        }

        /// <summary>
        /// The Transform of the entity's GameObject, null when it has none
        /// </summary>
        public UnityEngine.Transform transform
        {
            get
            {
                UnityEngine.GameObject go = gameObject;
                return go != null ? go.transform : null;
            }
        }

        public EType Type { get; protected set; }

        public Definition Definition { get; protected set; }

        public EntityStats EntityStats { get; protected set; }

        public ReadOnlyCollection<IComponent> LogicComponents { get { return m_components.AsReadOnly(); } }

        public ReadOnlyCollection<IUpdateableComponent> UpdateableLogicComponents { get { return m_updateableComponents.AsReadOnly(); } }

        public virtual bool IsActive { get { return m_isActive; } set { m_isActive = value; } }

        public bool IsReadyForUpdate { get; protected set; }

        public void AddComponent(IComponent _component)
        {
            // There is no duplicate check. A component added twice is stored twice, notified twice
            // on registration and, if updateable, listed twice. SetDefinition guards its own add
            // with Contains.
            m_components.Add(_component);
            IUpdateableComponent updateable = _component as IUpdateableComponent;
            if (updateable != null)
            {
                m_updateableComponents.Add(updateable);
            }
        }

        public T FindComponent<T>() where T : IComponent
        {
            foreach (IComponent component in m_components)
            {
                // Returns the first match in list order, so after SortComponents the
                // lowest-Priority component of type T wins. A miss returns default(T), which is
                // null for reference types.
                if (component is T)
                {
                    return (T)component;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Gives the entity the definition component it is made from, among its components
        /// </summary>
        public virtual void SetDefinition(Definition _definition)
        {
            Definition = _definition;
            if (_definition != null && !m_components.Contains(_definition))
            {
                AddComponent(_definition);
            }
        }

        public void SortComponents()
        {
            // List.Sort is not stable, so components with equal Priority may change their relative
            // order. The updateable list is sorted separately with the same key, so both lists run
            // in ascending priority.
            m_components.Sort((_a, _b) => _a.Priority.CompareTo(_b.Priority));
            m_updateableComponents.Sort((_a, _b) => _a.Priority.CompareTo(_b.Priority));
        }

        public virtual void OnRegistered()
        {
            foreach (IComponent component in m_components)
            {
                component.OnRegistered();
            }
            // Components are notified before the flag turns true and before the events fire, so
            // event handlers run after every component has had OnRegistered.
            IsReadyForUpdate = true;
            if (OnEntityRegistered != null)
            {
                OnEntityRegistered(this);
            }
            // OnEntityInitialized fires straight after OnEntityRegistered in the same call, so
            // subscribers to both see them back to back.
            if (OnEntityInitialized != null)
            {
                OnEntityInitialized(this);
            }
        }

        public virtual void OnUnregistered()
        {
            // The flag is cleared first, the reverse of OnRegistered, so it already reads false
            // while the components unregister and the event fires.
            IsReadyForUpdate = false;
            foreach (IComponent component in m_components)
            {
                component.OnUnregistered();
            }
            if (OnEntityUnregistered != null)
            {
                OnEntityUnregistered(this);
            }
        }
    }
}
