using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public class FanOfKnivesRule : SkillRuleBase<PlayerCharacter>
    {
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

        private static readonly BBList<FanOfKnivesRule.Target> Targets = new BBList<FanOfKnivesRule.Target>();

        private bool m_killTokenIncreased;

        private void AudioOnKnifeHit(EntityId _targetEntityId)
        {
        }
    }
}
