using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public class AssassinExposedTrigger : CategoryTriggerBase<AssassinCharacter>, ITrigger, IActivityConditionTrigger
    {
        public bool ActivityCondition
        {
            set
            {
                this.m_activityCondition = value;
            }
        }

        private bool m_activityCondition;
    }
}
