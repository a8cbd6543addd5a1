using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public abstract class SkillRuleBase<T> : RuleBase<T>, IRule, ISkillRule where T : IRulesCarrier, ISkillsCarrier
    {
        private readonly MaximumTriggeredSkillsTrigger<T, ISkillPayload> m_MaximumTriggeredSkillsTrigger;

        public void ActivateCategoryCheckDuringActivity()
        {
            foreach (ITrigger current in base.Triggers)
            {
                if (current is IActivityConditionTrigger)
                {
                    ((IActivityConditionTrigger)current).ActivityCondition = true;
                }
            }
            foreach (ITrigger current2 in base.MandatoryTriggers)
            {
                if (current2 is IActivityConditionTrigger)
                {
                    ((IActivityConditionTrigger)current2).ActivityCondition = true;
                }
            }
        }

        public void ActivateMaximumTriggeredSkillsCheckDuringActivity()
        {
        }

        protected override void PrepareTrigger(T _entity, ITrigger _trigger)
        {
        }

        protected override void PrepareEffect(T _entity, IEffect _effect)
        {
        }
    }
}
