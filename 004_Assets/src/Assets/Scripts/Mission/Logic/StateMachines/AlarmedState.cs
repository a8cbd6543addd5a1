using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The alarmed state of an NPC's awareness: it knows of a target and acts against it.
    /// </summary>
    public class AlarmedState : State<AwareInteractionCharacter>
    {
        public static readonly AlarmedState s_cState = new AlarmedState { StateType = EStateType.CharacterAwareness_Alarmed };

        public class AlarmedPayload : IPayload
        {
            public CharacterAwareness.Target Target { get; set; }

            public void Reset()
            {
                Target = null;
            }
        }
    }
}
