/*
 * Plain rule for player characters (not a skill rule), with a turnwise trigger frequency and a
 * static category mask.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public class IntimidationRule : RuleBase<PlayerCharacter>
        {
            /// <summary>
            /// The rule that the definition describes, with its parameters.
            /// </summary>
            public IntimidationRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
                : base(_definition, _parameters)
            {
            }

            private const ETriggerFrequency Frequency = ETriggerFrequency.Turnwise;

            /// <summary>
            /// Static readonly with no initializer here, so it holds the enum's default value.
            /// </summary>
            private static readonly ETriggerCategoryFlags Categories;
        }
}
