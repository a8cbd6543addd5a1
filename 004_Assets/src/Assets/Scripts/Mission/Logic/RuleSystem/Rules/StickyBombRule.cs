/*
 * Skill rule for assassin characters. It is built from a rule definition and float parameters,
 * which it passes unchanged to SkillRuleBase.
 */
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public class StickyBombRule : SkillRuleBase<AssassinCharacter>
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        public StickyBombRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// Fixed icon priority of 3 for this rule.
        /// </summary>
        private const int IconPriority = 3;
    }
}
