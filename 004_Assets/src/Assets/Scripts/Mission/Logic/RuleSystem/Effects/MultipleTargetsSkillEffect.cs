/*
 * Skill effect that applies one inner target effect to each id in a list of targets and combines
 * the resulting instances into one through BuffEffectHelper.Wrap.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class MultipleTargetsSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>, IMultipleTargetsCarrier
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        readonly ITargetEffect m_Effect;
        BBList<EntityId> m_targetEntityId;

        public override void Reset()
        {
            m_targetEntityId = null;
            // The target list is cleared before the base reset clears the payload and the target
            // id.
            base.Reset();
        }

        public BBList<EntityId> TargetEntityIds
        {
            get { return m_targetEntityId; }
            private set { m_targetEntityId = value; }
        }

        /// <summary>
        /// Applies the wrapped target effect to each of the targets.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, Stats.IBuffedStatsCollectionHandle _stats)
        {
            // Without a list, as after Reset, nothing is applied; an empty list still goes to
            // Wrap, with no instances.
            if (m_targetEntityId == null)
            {
                return null;
            }
            ISkillPayloadCarrier payloadCarrier = m_Effect as ISkillPayloadCarrier;
            if (payloadCarrier != null)
            {
                // The payload is handed down once, before the loop, so every target gets the same
                // payload.
                payloadCarrier.Payload = Payload;
            }
            BBList<IEffectInstance> instances = new BBList<IEffectInstance>();
            foreach (EntityId targetId in m_targetEntityId)
            {
                // The single inner effect is retargeted, prepared and applied for each id in turn,
                // so afterwards it points at the last id. Instances that come back null are
                // dropped.
                m_Effect.TargetEntityId = targetId;
                m_Effect.Prepare(_entity);
                IEffectInstance instance = m_Effect.Apply(_entity, _stats);
                if (instance != null)
                {
                    instances.Add(instance);
                }
            }
            return BuffEffectHelper.Wrap(this, instances);
        }
    }
}
