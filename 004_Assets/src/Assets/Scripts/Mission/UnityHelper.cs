using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission
{
    /// <summary>
    /// Reaches the Unity side of the mission's entities.
    /// </summary>
    public static class UnityHelper
    {
        /// <summary>
        /// The component of this type on the entity's game object, null when it has none.
        /// </summary>
        public static T GetFromGameObject<T>(Entity _entity) where T : Component
        {
            // A null entity, an entity that is not an IGameEntity, or one without a game object
            // gives null rather than throwing.
            IGameEntity gameEntity = _entity as IGameEntity;
            return gameEntity != null && gameEntity.GameObject != null ? gameEntity.GameObject.GetComponent<T>() : null;
        }
    }
}
