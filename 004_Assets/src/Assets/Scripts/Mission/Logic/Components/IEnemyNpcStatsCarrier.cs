/*
 * Enemy NPC stats layered over the general character stats on one entity.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IEnemyNpcStatsCarrier :
        ICharacterStatsCarrier,
        IDefinitionCarrier,
        IEntityStatsCarrier,
        IEntity
    {
        EnemyNpcStats EnemyNpcStats { get; }
    }
}
