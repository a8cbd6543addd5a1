/*
 * Target effect whose work is done by a delegate. Applying it passes the entity, the stats, the
 * effect itself and its target id to the stored action, and returns whatever the action returns.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;

    public class ActionEffect<T> : TargetEffectBase<T> where T : IRulesCarrier
    {
        private readonly EffectAction m_Action;

        /// <summary>
        /// The effect passes itself in, so the action can read its settings or target.
        /// </summary>
        public delegate IEffectInstance EffectAction(T _entity, IBuffedStatsCollectionHandle _stats, ActionEffect<T> _effect, EntityId _targetId);

        /// <summary>
        /// Runs the effect's action on the target.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // The action must be set, because invoking a null delegate throws here. Its result,
            // null included, is returned as is.
            return m_Action(_entity, _stats, this, TargetEntityId);
        }
    }
}
