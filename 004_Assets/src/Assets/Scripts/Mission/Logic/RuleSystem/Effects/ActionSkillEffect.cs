/*
 * Skill effect that hands the effect, the entity, the stats, the target id and a typed payload to
 * a stored action delegate. It returns the instance the action produces.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class ActionSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        /// <summary>
        /// The payload comes last and is already cast to TPayload.
        /// </summary>
        public delegate IEffectInstance Action(IEffect _effect, T _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, TPayload _payload);

        private readonly Action m_action;

        /// <summary>
        /// Runs the effect's action with the skill's target and payload.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // If the payload is null or of another type, the action receives default(TPayload)
            // instead of a cast exception; that is null for reference types.
            TPayload payload = Payload is TPayload ? (TPayload)Payload : default(TPayload);
            return m_action(this, _entity, _stats, TargetEntityId, payload);
        }
    }
}
