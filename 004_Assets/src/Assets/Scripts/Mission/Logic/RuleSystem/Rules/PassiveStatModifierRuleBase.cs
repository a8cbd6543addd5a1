/*
 * Base for rules on characters that carry rules and skills and whose effect is a passive stat
 * change. It keeps a buff generator that anyone can read.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public abstract class PassiveStatModifierRuleBase<T> : RuleBase<T> where T : Character, IRulesCarrier, ISkillsCarrier
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        protected PassiveStatModifierRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// The private setter means only this class can replace the generator; the base type lets
        /// it hold generators of any value type.
        /// </summary>
        public CustomBuffGeneratorBase BuffGenerator
        {
            get
            {
                return this.m_BuffGenerator;
            }
            private set
            {
                this.m_BuffGenerator = value;
            }
        }

        private CustomBuffGeneratorBase m_BuffGenerator;
    }
}
