/*
 * Gives a character stats carrier typed access to its interaction character stats, alongside its
 * definition and entity stats.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInteractionCharacterStatsCarrier : ICharacterStatsCarrier, IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        InteractionCharacterStats InteractionCharacterStats { get; }
    }
}
