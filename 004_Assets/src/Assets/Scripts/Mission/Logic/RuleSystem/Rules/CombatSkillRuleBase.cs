/*
 * Base for player combat skill rules that must supply skill act parameters.
 * CombatTargetedSkillEffect reads them through ICombatAnimationControllingRule to switch the
 * player into the skill act.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    using Assets.Scripts.Mission.Logic.Combat;
    using Assets.Scripts.Mission.Logic.Entities;

    public abstract class CombatSkillRuleBase : SkillRuleBase<PlayerCharacter>, ICombatAnimationControllingRule
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        protected CombatSkillRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// Each subclass provides its own parameters.
        /// </summary>
        public abstract SkillActBehaviour.IParams SkillParams { get; }
    }
}
