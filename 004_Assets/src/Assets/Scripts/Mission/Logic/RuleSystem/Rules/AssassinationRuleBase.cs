/*
 * Base for approach rules of the assassin that end in an assassination. Enforce lets a caller
 * carry out the assassination directly. It reads the target id from the payload and calls
 * Assassinate on the assassin. It does nothing for carriers that are not assassins, payloads
 * without an entity id, ids that resolve to no character, and dead targets.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.StateMachines;
using static Assets.Scripts.Mission.Logic.StateMachines.PlayerMain.TargetState;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public abstract class AssassinationRuleBase : ApproachSkillRuleBase, IRule, IEnforceableRule
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        protected AssassinationRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        private void EnemiesInRangeCollector(AssassinCharacter _entity, IBuffedStatsCollectionHandle _stats, EntityId _targetEntityId, IEntityIdSkillPayload _entityIdSkillPayload, BBList<EntityId> _targetEntityIds)
        {
        }

        protected void SetTarget(Payload _payload, IEntityIdSkillPayload _entityIdSkillPayload)
        {
        }

        /// <summary>
        /// The assassin assassinates the payload's target, whatever the rule's triggers say: a dead target or none is left alone.
        /// </summary>
        public void Enforce(IRulesCarrier _entity, ISkillPayload _payload)
        {
            AssassinCharacter assassin = _entity as AssassinCharacter;
            IEntityIdSkillPayload entityIdSkillPayload = _payload as IEntityIdSkillPayload;
            // A payload that is not an IEntityIdSkillPayload leaves the target null.
            Character target = entityIdSkillPayload != null ? entityIdSkillPayload.Id.GetEntity<Character>() : null;
            // All checks come before Assassinate, so it is called only with a live character.
            if (assassin == null || target == null || target.IsDead)
            {
                return;
            }
            assassin.Assassinate(target);
        }

        private const float EnemyRange = 15f;
    }
}
