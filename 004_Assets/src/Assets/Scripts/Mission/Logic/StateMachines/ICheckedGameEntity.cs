using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// An entity found by <see cref="GameEntityManager.GetGameEntityByCheckedId"/>: where it is and whether it is dead.
    /// </summary>
    public interface ICheckedGameEntity
    {
        Transform Transform { get; }

        bool IsDead { get; }
    }
}
