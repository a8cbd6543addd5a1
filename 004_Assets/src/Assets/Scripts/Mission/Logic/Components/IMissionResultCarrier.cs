/*
 * Gives an entity that has a definition and stats access to its mission result component.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IMissionResultCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        MissionResult MissionResult { get; }
    }
}
