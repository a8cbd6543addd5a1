using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// The managed objects of a hotspot manager and the tapped meshes that lead to them.
    /// </summary>
    public abstract partial class HotspotManager<T>
    {
        /// <summary> The hotspot entities this manager created from the level. </summary>
        protected BBList<T> m_Objects = new BBList<T>();

        /// <summary> The tapped meshes of the level that trigger these hotspots, by their game object. </summary>
        protected readonly BBDictionary<GameObject, TappedMesh> m_TappedMeshes = new BBDictionary<GameObject, TappedMesh>();

        /// <summary>
        /// Registers a tapped mesh of the level as a trigger of this manager's hotspots.
        /// </summary>
        protected void ProcessHtm(TappedMesh _htm)
        {
            if (_htm != null)
            {
                m_TappedMeshes[_htm.gameObject] = _htm;
            }
        }

        /// <summary>
        /// Interacts with the hotspot the given game object (or one of its parents) belongs to.
        /// </summary>
        public bool Interact(AssassinCharacter _assassin, GameObject _gameObject, NavMeshAgent _agent)
        {
            if (_gameObject == null)
            {
                return false;
            }

            int count = m_Objects.Count;
            for (int i = 0; i < count; ++i)
            {
                T entity = m_Objects[i];
                GameObject entityObject = GetGameObject(entity);
                if (entityObject != null
                    && (entityObject == _gameObject || _gameObject.transform.IsChildOf(entityObject.transform)))
                {
                    return Interact(_assassin, entity, _agent);
                }
            }

            return false;
        }

        /// <summary>
        /// Sends the agent to the given hotspot; false when the hotspot has no place in the level.
        /// </summary>
        protected bool MoveTo(T _entity, NavMeshAgent _agent)
        {
            GameObject entityObject = GetGameObject(_entity);
            if (entityObject == null || _agent == null)
            {
                return false;
            }

            return _agent.SetDestination(entityObject.transform.position);
        }

        /// <summary>
        /// The game object of a hotspot entity (see <see cref="MissionEntityExtensions.GetGameObject"/>).
        /// </summary>
        protected static GameObject GetGameObject(T _entity)
        {
            return MissionEntityExtensions.GetGameObject(_entity);
        }
    }
}
