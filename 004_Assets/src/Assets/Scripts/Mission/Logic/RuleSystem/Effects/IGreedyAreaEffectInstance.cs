using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// A greedy area effect instance the greedy npcs it attracts call back: for a new target to walk to, and when they reach it.
    /// </summary>
    public interface IGreedyAreaEffectInstance
    {
        void FindNewTarget(GreedyConditionState.Payload _payload);

        void ReachedTarget(GreedyConditionState.Payload _payload);
    }
}
