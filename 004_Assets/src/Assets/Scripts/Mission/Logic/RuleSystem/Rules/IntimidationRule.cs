using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public class IntimidationRule : RuleBase<PlayerCharacter>
        {
            private const ETriggerFrequency Frequency = ETriggerFrequency.Turnwise;

            private static readonly ETriggerCategoryFlags Categories;
        }
}
