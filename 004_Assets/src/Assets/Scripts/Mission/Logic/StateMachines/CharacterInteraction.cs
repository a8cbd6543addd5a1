/*
 * State machine for the offer an interaction character makes to the player. Its seven states run
 * from despawned and enabled through offer open, accepted or rejected, to disabled and mission
 * delivery.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The offer an interaction character makes to the player: open, accepted, rejected...
    /// </summary>
    public class CharacterInteraction : StateMachineBase<InteractionCharacter, CharacterInteraction>
    {
        public CharacterInteraction()
        {
            AddState(EStateType.CharacterInteraction_Despawned);
            AddState(EStateType.CharacterInteraction_Enabled);
            AddState(EStateType.CharacterInteraction_OfferOpen);
            AddState(EStateType.CharacterInteraction_OfferAccepted);
            AddState(EStateType.CharacterInteraction_OfferRejected);
            AddState(EStateType.CharacterInteraction_Disabled);
            AddState(EStateType.CharacterInteraction_MissionDeliver);
            // The machine starts in Enabled, which is set explicitly here even though Despawned is
            // the first state added.
            InitialState = EStateType.CharacterInteraction_Enabled;
        }
    }
}
