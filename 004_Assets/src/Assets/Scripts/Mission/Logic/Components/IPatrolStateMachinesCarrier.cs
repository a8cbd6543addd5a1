/*
 * Adds typed patrol state machines to an entity that already carries generic state machines and
 * stats.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPatrolStateMachinesCarrier : IDefinitionCarrier, IEntityStatsCarrier, IStateMachinesCarrier, IEntity
    {
        PatrolStateMachines PatrolStateMachines { get; }
    }
}
