/*
 * Base for passive rules that change a player character's maximum health, with a float buff
 * generator that subclasses make. Its effect instance runs until it is aborted, and Abort sets the
 * active maximum health from the buffed stats.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public abstract class MaxHealthRuleBase : PassiveStatModifierRuleBase<PlayerCharacter>
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        protected MaxHealthRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// Subclasses return the generator that makes the max health buff.
        /// </summary>
        protected abstract CustomBuffGenerator<float> AddMaxHealthEffect();
      
        protected readonly CustomBuffGenerator<float> m_Generator;
        private class EffectInstance : EffectInstanceBase
        {
            private PlayerCharacter m_Entity;

            /// <summary>
            /// The passive max health change lasts until the rule aborts it.
            /// </summary>
            public override bool Update()
            {
                // Always true: the instance never ends by itself, only through Abort.
                return true;
            }

            public override void Abort()
            {
                // Example: a buffed MaxHealth of 120 and a configured HealthPenalty of 20 set
                // ActiveMaxHealth to 100.
                this.m_Entity.ActiveMaxHealth = this.m_Entity.BuffedStatsHandle.MainStatsCollection.MaxHealth.Value - Ddl.Configured.Warrior.Barbarian.HealthPenalty;
            }
        }
    }
}
