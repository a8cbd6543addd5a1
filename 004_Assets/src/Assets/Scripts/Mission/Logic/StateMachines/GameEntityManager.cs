using System;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Finds the game entities by id.
    /// </summary>
    public static class GameEntityManager
    {
        /// <summary>
        /// The entity of that id (its patrol, for a patrol's entity); throws if there is none.
        /// </summary>
        public static ICheckedGameEntity GetGameEntityByCheckedId(EntityId _id)
        {
            var entity = _id.GetEntity();
            if (entity == null)
            {
                throw new InvalidOperationException("No entity of id " + _id);
            }
            var patrol = entity.FindComponent<Patrol>();
            var checkedEntity = patrol != null ? patrol : entity as ICheckedGameEntity;
            if (checkedEntity == null)
            {
                throw new InvalidOperationException("The entity " + _id + " has no position");
            }
            return checkedEntity;
        }
    }
}
