/*
 * Base for skill triggers. It adds a skill payload, a delayed-check flag and an activity condition
 * flag to the target trigger base, and makes its categories always include Skill.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
        public abstract class SkillTriggerBase<T, TPayload> : TargetTriggerBase<T>, ISkillPayloadCarrier, ITargetCarrier, ITrigger, IActivityConditionTrigger, ITargetTrigger, ISkillTrigger where T : ISkillsCarrier where TPayload : ISkillPayload
        {
            /// <summary>
            /// Both flags are cleared after the base reset, while the payload is kept.
            /// </summary>
            public override void Reset()
            {
                base.Reset();
                this.m_delayedCheck = false;
                this.m_activityCondition = false;
            }

            public ISkillPayload Payload
            {
                get { return this.m_Payload; }
                set
                {
                    this.m_Payload = value;
                }
            }

            public bool DelayedCheck
            {
                get { return this.m_delayedCheck; }
                set
                {
                    this.m_delayedCheck = value;
                }
            }

            public bool ActivityCondition
            {
                get { return this.m_activityCondition; }
                set
                {
                    this.m_activityCondition = value;
                }
            }

            public override ETriggerCategoryFlags Categories
            {
                protected set
                {
                    // Example: setting Roaming stores Roaming | Skill, so every skill trigger
                    // counts as having the Skill category.
                    this.m_Categories = (value | ETriggerCategoryFlags.Skill);
                }
            }

            private ISkillPayload m_Payload;

            private bool m_delayedCheck;

            private bool m_activityCondition;
        }
}
