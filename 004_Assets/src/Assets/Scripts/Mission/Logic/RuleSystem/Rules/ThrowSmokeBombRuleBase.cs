/*
 * Base for assassin skill rules that throw a smoke bomb. It has a protected target collector whose
 * shape fits the TargetCollector delegate with a general skill payload.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public abstract class ThrowSmokeBombRuleBase : SkillRuleBase<AssassinCharacter>
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        protected ThrowSmokeBombRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// Protected so subclasses can reach it; the list it receives is where collected target ids
        /// go.
        /// </summary>
        protected void TargetCollector(AssassinCharacter _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, ISkillPayload _payload, BBList<EntityId> _targetEntityIds)
        {
        }
    }
}
