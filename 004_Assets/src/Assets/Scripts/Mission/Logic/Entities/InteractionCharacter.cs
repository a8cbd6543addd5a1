using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A non-player character the player can interact with
    /// </summary>
    public abstract class InteractionCharacter : NpcCharacter, IInteractionCharacterStatsCarrier, IInteractionCharacterStateMachinesCarrier
    {
        public InteractionCharacterStats InteractionCharacterStats { get; protected set; }

        public InteractionCharacterStateMachines InteractionCharacterStateMachines { get; protected set; }
    }
}
