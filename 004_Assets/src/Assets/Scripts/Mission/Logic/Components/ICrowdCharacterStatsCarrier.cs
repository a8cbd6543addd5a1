/*
 * Crowd character stats on an entity. Unlike the enemy and aware stats carriers, it does not
 * extend ICharacterStatsCarrier.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICrowdCharacterStatsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        CrowdCharacterStats CrowdCharacterStats { get; }
    }
}
