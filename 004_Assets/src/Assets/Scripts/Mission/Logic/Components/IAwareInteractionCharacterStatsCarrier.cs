/*
 * Layers aware-interaction stats over the character and interaction-character stats, all on one
 * entity.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IAwareInteractionCharacterStatsCarrier :
        ICharacterStatsCarrier,
        IDefinitionCarrier,
        IEntityStatsCarrier,
        IInteractionCharacterStatsCarrier,
        IEntity
    {
        AwareInteractionCharacterStats AwareInteractionCharacterStats { get; }
    }
}
