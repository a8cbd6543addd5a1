/*
 * Category trigger for the assassin character that takes part in activity checks through
 * ActivityCondition, which RuleBase.MeetsActivityConditions reads.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public class AssassinAnonymousTrigger : CategoryTriggerBase<AssassinCharacter>, ITrigger, IActivityConditionTrigger
    {
        public bool ActivityCondition
        {
            get { return this.m_activityCondition; }
            set
            {
                this.m_activityCondition = value;
            }
        }

        private bool m_activityCondition;
    }
}
