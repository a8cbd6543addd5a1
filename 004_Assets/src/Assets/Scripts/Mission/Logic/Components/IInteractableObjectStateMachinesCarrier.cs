/*
 * Adds typed interactable object state machines to an entity that already carries a definition,
 * stats and generic state machines.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInteractableObjectStateMachinesCarrier : IDefinitionCarrier, IEntityStatsCarrier, IStateMachinesCarrier, IEntity
    {
        InteractableObjectStateMachines InteractableObjectStateMachines { get; }
    }
}
