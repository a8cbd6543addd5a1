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

        public void Enforce(IRulesCarrier _entity, ISkillPayload _payload)
        {
        }

        private const float EnemyRange = 15f;
    }
}
