/*
 * Root carrier for entity stats; IEntity extends it.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IEntityStatsCarrier
    {
        EntityStats EntityStats { get; }
    }
}
