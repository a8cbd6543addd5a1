/*
 * Skill rule for player characters, built from a rule definition and its parameters through the
 * RuleBase constructor. SkillsGetter takes a skills carrier and a list of skill types.
 */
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
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        public CallHirelingRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// Its parameters match a callback shape of skills carrier plus a list of skill-type
        /// wrappers.
        /// </summary>
        private void SkillsGetter(ISkillsCarrier _skillsCarrier, BBList<Utilities.Enum<SkillTypes>> _skillTypes)
        {
        }
    }
}
