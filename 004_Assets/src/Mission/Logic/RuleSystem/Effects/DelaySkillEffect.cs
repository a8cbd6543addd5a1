namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Animation;

    public class DelaySkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier, ISuperBuffsStatsCarrier
        where TPayload : ISkillPayload
    {
        public delegate bool DelayCondition(IEffect _effect, T _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, TPayload _payload);

        private readonly DelayCondition m_condition;
        private readonly SkillEffectsWrapper m_wrapper;

        protected class DelayEffectInstance : WrapperEffectInstance
        {
            private readonly DelayCondition m_condition;
            private readonly SkillEffectsWrapper m_wrapper;
            private readonly EntityId m_targetEntityId;
            private bool m_active;
        }
    }
}
