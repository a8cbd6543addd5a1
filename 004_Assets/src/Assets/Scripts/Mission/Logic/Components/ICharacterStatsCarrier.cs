/*
 * Adds CharacterStats to an entity. The enemy and aware stats carriers extend it.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICharacterStatsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        CharacterStats CharacterStats { get; }
    }
}
