/*
 * Gives an entity that has a definition and stats its patrol component, under the property name
 * PatrolComponent.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPatrolCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        Patrol PatrolComponent { get; }
    }
}
