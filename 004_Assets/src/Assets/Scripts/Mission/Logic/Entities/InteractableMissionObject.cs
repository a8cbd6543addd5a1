/*
 * Gives a mission object typed access to its interactable definition, stats and state machines,
 * alongside the general members of its base.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// An object of the mission the player can interact with
    /// </summary>
    public class InteractableMissionObject : Object, IInteractableObjectDefinitionCarrier, IInteractableObjectStatsCarrier, IInteractableObjectStateMachinesCarrier
    {
        public InteractableObjectDefinition InteractableObjectDefinition { get; protected set; }

        public InteractableObjectStats InteractableObjectStats { get; protected set; }

        public InteractableObjectStateMachines InteractableObjectStateMachines { get; protected set; }

        /// <summary>
        /// The same object as InteractableObjectStateMachines, under its general type.
        /// </summary>
        public Components.StateMachines StateMachines { get { return InteractableObjectStateMachines; } }

        public override void SetDefinition(Definition _definition)
        {
            base.SetDefinition(_definition);
            // The base always gets the definition; if it is not an InteractableObjectDefinition,
            // this typed reference becomes null.
            InteractableObjectDefinition = _definition as InteractableObjectDefinition;
        }
    }
}
