/*
 * Skill trigger for characters with state machines that holds an array of main state types. The
 * array can be read by anyone but set only inside the class.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
        public class CharacterMainStateTrigger<T, TPayload> : CategorySkillTriggerBase<T, TPayload> where T : Character, ISkillsCarrier, IStateMachinesCarrier where TPayload : ISkillPayload
        {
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

            private EStateType[] m_StateTypes;
        }
}
