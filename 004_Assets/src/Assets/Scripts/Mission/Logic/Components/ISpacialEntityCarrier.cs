/*
 * Gives an entity that has a definition and stats its spacial entity component.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ISpacialEntityCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        SpacialEntity SpacialEntity { get; }
    }
}
