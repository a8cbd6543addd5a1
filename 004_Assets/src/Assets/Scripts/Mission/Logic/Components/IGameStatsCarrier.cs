/*
 * An entity carrying GameStats alongside its definition and entity stats.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IGameStatsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        GameStats GameStats { get; }
    }
}
