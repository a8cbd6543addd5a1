/*
 * Typed projectile stats. Like the static object stats carrier, it inherits only
 * IEntityStatsCarrier and not IEntity.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IProjectileStatsCarrier : IEntityStatsCarrier
    {
        ProjectileStats ProjectileStats { get; }
    }
}
