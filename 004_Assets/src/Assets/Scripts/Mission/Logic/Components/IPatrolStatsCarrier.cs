/*
 * Gives an entity that has a definition and entity stats typed patrol stats.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPatrolStatsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        PatrolStats PatrolStats { get; }
    }
}
