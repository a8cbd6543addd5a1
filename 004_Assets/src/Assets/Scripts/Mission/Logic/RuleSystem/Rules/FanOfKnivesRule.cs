/*
 * Skill rule for player characters that keeps a list of targets, each pairing an enemy with a
 * float, and a flag about a kill token.
 */
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public class FanOfKnivesRule : SkillRuleBase<PlayerCharacter>
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        public FanOfKnivesRule(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        /// <summary>
        /// Pairs an enemy with a float; both can be set from outside but read only inside the
        /// struct.
        /// </summary>
        private struct Target
        {
            public EnemyCharacter Enemy
            {
                set
                {
                    this.m_enemy = value;
                }
            }

            public float Dot
            {
                set
                {
                    this.m_dot = value;
                }
            }

            private EnemyCharacter m_enemy;

            private float m_dot;
        }

        /// <summary>
        /// Static, so the list is shared by every FanOfKnivesRule instance.
        /// </summary>
        private static readonly BBList<FanOfKnivesRule.Target> Targets = new BBList<FanOfKnivesRule.Target>();

        private bool m_killTokenIncreased;

        private void AudioOnKnifeHit(EntityId _targetEntityId)
        {
        }
    }
}
