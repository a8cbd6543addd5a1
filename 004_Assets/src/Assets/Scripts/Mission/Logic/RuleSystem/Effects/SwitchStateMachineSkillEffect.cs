namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Logic.StateMachines;
    using System;

    /// <summary>
    /// TStatePayload must be a reference type implementing IPayload.
    /// </summary>
    public class SwitchStateMachineSkillEffect<T, TPayload, TStatePayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
        where TStatePayload : class, IPayload
    {
        private readonly EStateMachineType m_StateMachineType;
        private readonly EStateType m_StateType;
        private readonly bool m_Forced;
        private readonly Action<TStatePayload, TPayload> m_PayloadAction;

        /// <summary>
        /// Switching a state machine by its type has no entry point in this build's state machines: nothing is switched and nothing keeps running.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            return null;
        }
    }
}
