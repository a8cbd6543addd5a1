/*
 * Gives a definition carrier typed access to its interactable object definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInteractableObjectDefinitionCarrier : IDefinitionCarrier
    {
        InteractableObjectDefinition InteractableObjectDefinition { get; }
    }
}
