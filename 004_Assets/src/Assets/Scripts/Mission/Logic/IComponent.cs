/*
 * Logic component contract. A component attaches to and detaches from an entity wrapper and
 * receives registration and activation callbacks. It gives access to its entity, game entity,
 * GameObject and an integer Priority.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public interface IComponent
    {
        void Attach(EntityWrapperComponent _wrapperComponent);

        void Detach();

        void OnRegistered();

        void OnUnregistered();

        void OnActivate();

        IEntity Entity { get; }

        IGameEntity GameEntity { get; }

        GameObject GameObject { get; }

        int Priority { get; }
    }
}
