/*
 * Skill effect that leaves no lasting instance and only gathers target ids. Each Apply starts a
 * fresh list and lets the collector delegate fill it from the carrier, stats, target id and
 * payload. The list stays readable through TargetEntityIds until the next Apply replaces it.
 */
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

        /// <summary>
        /// Collects the targets of the skill into <see cref="TargetEntityIds"/> for the effects that act on several targets.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // A new list on each Apply, so a list handed out earlier through TargetEntityIds is
            // not changed by later collections.
            m_TargetEntityIds = new BBList<EntityId>();
            // A payload of another type, or none, reaches the collector as default(TPayload).
            TPayload payload = Payload is TPayload ? (TPayload)Payload : default(TPayload);
            m_TargetCollector(_entity, _stats, TargetEntityId, payload, m_TargetEntityIds);
            return null;
        }
    }
}
