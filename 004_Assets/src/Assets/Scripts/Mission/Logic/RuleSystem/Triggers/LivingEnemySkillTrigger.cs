/*
 * Skill trigger with a write-only DemandAttached flag, which stays false until it is set.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public class LivingEnemySkillTrigger<TEntity, TPayload> : CategorySkillTriggerBase<TEntity, TPayload> where TEntity : ISkillsCarrier where TPayload : ISkillPayload
    {
        public bool DemandAttached
        {
            set
            {
                this.m_demandAttached = value;
            }
        }

        private bool m_demandAttached;
    }
}
