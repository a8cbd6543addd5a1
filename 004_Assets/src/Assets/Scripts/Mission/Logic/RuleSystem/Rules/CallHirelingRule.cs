using System;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public class CallHirelingRule : SkillRuleBase<PlayerCharacter>
    {
        private void SkillsGetter(ISkillsCarrier _skillsCarrier, BBList<Utilities.Enum<SkillTypes>> _skillTypes)
        {
        }
    }
}
