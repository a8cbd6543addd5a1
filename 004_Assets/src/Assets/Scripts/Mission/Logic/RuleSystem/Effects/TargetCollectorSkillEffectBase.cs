using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public abstract class TargetCollectorSkillEffectBase<T, TPayload> : SkillEffectBase<T, TPayload>, IMultipleTargetsCarrier, IEffect, IMultipleTargetsEffect where T : ISkillsCarrier where TPayload : ISkillPayload
    {
        public BBList<EntityId> TargetEntityIds
        {
            get
            {
                return this.m_TargetEntityIds;
            }
            private set
            {
                this.m_TargetEntityIds = value;
            }
        }

        public delegate void TargetCollector(T _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, TPayload _payload, BBList<EntityId> _targetEntityIds);
      
        private readonly TargetCollectorSkillEffectBase<T, TPayload>.TargetCollector m_TargetCollector;

        private BBList<EntityId> m_TargetEntityIds;
    }
}
