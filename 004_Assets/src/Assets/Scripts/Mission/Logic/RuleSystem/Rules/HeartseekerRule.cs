/*
 * Passive stat modifier rule for player characters, tied to the Heartseeker skill type.
 */
using System;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public class HeartseekerRule : PassiveStatModifierRuleBase<PlayerCharacter>
        {
            /// <summary>
            /// The rule that the definition describes, with its parameters.
            /// </summary>
            public HeartseekerRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
                : base(_definition, _parameters)
            {
            }

            /// <summary>
            /// Runs once before the first use of the class, so every instance shares the one skill
            /// type wrapper it builds.
            /// </summary>
            static HeartseekerRule()
            {
                HeartseekerRule.ThisSkillType = new Enum<SkillTypes>(SkillTypes.Heartseeker);
            }

            private static readonly Enum<SkillTypes> ThisSkillType;
        }
}
