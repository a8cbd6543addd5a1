/*
 * Typed NPC stats. NpcCharacter returns CharacterStats cast to NpcStats, and gives null when the
 * types do not match.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface INpcStatsCarrier : ICharacterStatsCarrier, IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        NpcStats NpcStats { get; }
    }
}
