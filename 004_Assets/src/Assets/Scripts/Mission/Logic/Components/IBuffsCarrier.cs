/*
 * An entity with a definition and stats that also carries Buffs.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IBuffsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        Buffs Buffs { get; }
    }
}
