/*
 * Skill trigger tied to one animator state. It holds the state's hash value and an animation
 * layer, both readable by anyone and settable only inside the class.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
        public class AnimationStateMachineStateSkillTrigger<T, TPayload> : CategorySkillTriggerBase<T, TPayload> where T : ISkillsCarrier where TPayload : ISkillPayload
        {
            public AnimatorStateMachineStatic.StateHashValue StateHash
            {
                get
                {
                    return this.m_Hash;
                }
                private set
                {
                    this.m_Hash = value;
                }
            }

            public AnimationTaskManager.ELayer Layer
            {
                get
                {
                    return this.m_Layer;
                }
                private set
                {
                    this.m_Layer = value;
                }
            }

            /// <summary>
            /// The hash of a single state, unlike the state machine hash of the sibling trigger.
            /// </summary>
            private AnimatorStateMachineStatic.StateHashValue m_Hash;

            private AnimationTaskManager.ELayer m_Layer;
        }
}
