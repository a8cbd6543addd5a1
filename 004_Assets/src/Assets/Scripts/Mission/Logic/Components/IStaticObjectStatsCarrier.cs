/*
 * Typed static object stats. It inherits only IEntityStatsCarrier.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IStaticObjectStatsCarrier : IEntityStatsCarrier
    {
        StaticObjectStats StaticObjectStats { get; }
    }
}
