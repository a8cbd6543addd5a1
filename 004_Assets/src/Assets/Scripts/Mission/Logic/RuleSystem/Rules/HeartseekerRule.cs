using System;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public class HeartseekerRule : PassiveStatModifierRuleBase<PlayerCharacter>
        {
            static HeartseekerRule()
            {
                HeartseekerRule.ThisSkillType = new Enum<SkillTypes>(SkillTypes.Heartseeker);
            }

            private static readonly Enum<SkillTypes> ThisSkillType;
        }
}
