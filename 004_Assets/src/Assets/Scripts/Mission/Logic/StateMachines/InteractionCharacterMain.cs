using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The main state of an interaction character: idle, busy, alerted by the mission.
    /// </summary>
    public class InteractionCharacterMain : StateMachineBase<InteractionCharacter, InteractionCharacterMain>
    {
        public InteractionCharacterMain()
        {
            AddState(EStateType.CharacterInteractionMain_Idle);
            AddState(EStateType.CharacterInteractionMain_Busy);
            AddState(EStateType.CharacterInteractionMain_MissionAlerted);
            InitialState = EStateType.CharacterInteractionMain_Idle;
        }
    }
}
