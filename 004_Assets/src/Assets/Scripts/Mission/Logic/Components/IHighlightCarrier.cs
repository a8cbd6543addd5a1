/*
 * An entity exposing Highlight; IGameEntity includes this carrier.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IHighlightCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        Highlight Highlight { get; }
    }
}
