/*
 * Skill rule for player characters with two trigger category masks and a separate skill effect
 * field kept for the sweet music case.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public class DistractionRule : SkillRuleBase<PlayerCharacter>
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        public DistractionRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// One mask holding two flags, roaming and being chased.
        /// </summary>
        private const ETriggerCategoryFlags CatDistraction = ETriggerCategoryFlags.Roaming | ETriggerCategoryFlags.BeingChased;

        /// <summary>
        /// One mask holding the two hiding flags, in an object and in a patrol.
        /// </summary>
        private const ETriggerCategoryFlags CatSweetMusic = ETriggerCategoryFlags.HidingInObject | ETriggerCategoryFlags.HidingInPatrol;

        private readonly ISkillEffect m_sweetMusicEffect;

        protected override void PrepareEffect(PlayerCharacter _entity, IEffect _effect)
        {
        }
    }
}
