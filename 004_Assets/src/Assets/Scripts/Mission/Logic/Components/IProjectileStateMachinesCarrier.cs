/*
 * Adds typed projectile state machines to an entity that already carries generic state machines,
 * stats and a definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IProjectileStateMachinesCarrier : IDefinitionCarrier, IEntityStatsCarrier, IStateMachinesCarrier, IEntity
    {
        ProjectileStateMachines ProjectileStateMachines { get; }
    }
}
