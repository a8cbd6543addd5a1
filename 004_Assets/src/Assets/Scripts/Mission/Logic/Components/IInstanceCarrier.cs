/*
 * Exposes an instance's entity, its game entity and its Unity GameObject through one contract.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInstanceCarrier
    {
        IEntity Entity { get; }
        IGameEntity GameEntity { get; }
        GameObject GameObject { get; }
    }
}
