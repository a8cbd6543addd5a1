/*
 * Skill rule for the assassin character. Its target collector has the shape of
 * TargetCollectorSkillEffectBase's TargetCollector delegate, with a projectile payload that
 * carries an entity id.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public class SplinterBombRule : SkillRuleBase<AssassinCharacter>
        {
            /// <summary>
            /// The rule that the definition describes, with its parameters.
            /// </summary>
            public SplinterBombRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
                : base(_definition, _parameters)
            {
            }

            /// <summary>
            /// With TPayload set to IEntityIdProjectileSkillPayload, this method fits the
            /// TargetCollector delegate of a target-collecting effect.
            /// </summary>
            private void TargetCollector(AssassinCharacter _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, IEntityIdProjectileSkillPayload _payload, BBList<EntityId> _targetEntityIds)
            {
            }
        }
}
