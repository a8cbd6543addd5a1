/*
 * Gives a head icon carrier that has a definition and stats its selection icon.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ISelectionIconCarrier : IDefinitionCarrier, IEntityStatsCarrier, IHeadIconCarrier, IEntity
    {
        SelectionIcon SelectionIcon { get; }
    }
}
