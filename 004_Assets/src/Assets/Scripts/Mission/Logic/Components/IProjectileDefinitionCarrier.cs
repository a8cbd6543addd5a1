/*
 * Gives a definition carrier typed access to its projectile definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IProjectileDefinitionCarrier : IDefinitionCarrier
    {
        ProjectileDefinition ProjectileDefinition { get; }
    }
}
