using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public class StickyBombRule : SkillRuleBase<AssassinCharacter>
    {
        private const int IconPriority = 3;
    }
}
