/*
 * Skill trigger for carriers with state machines. It names one state machine type and an array of
 * state types; both can be read by anyone and set only inside the class.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
        public class StateMachineStateSkillTrigger<T, TPayload> : CategorySkillTriggerBase<T, TPayload> where T : ISkillsCarrier, IStateMachinesCarrier where TPayload : ISkillPayload
        {
            public EStateMachineType StateMachineType
            {
                get
                {
                    return this.m_StateMachineType;
                }
                private set
                {
                    this.m_StateMachineType = value;
                }
            }

            public EStateType[] StateTypes
            {
                get
                {
                    return this.m_StateTypes;
                }
                private set
                {
                    this.m_StateTypes = value;
                }
            }

            private EStateMachineType m_StateMachineType;
            
            /// <summary>
            /// The state types, read together with StateMachineType to say which machine they
            /// belong to.
            /// </summary>
            private EStateType[] m_StateTypes;
        }
}
