/*
 * Gives an entity that has a definition and entity stats typed access to its interactable object
 * stats.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInteractableObjectStatsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        InteractableObjectStats InteractableObjectStats { get; }
    }
}
