/*
 * Typed NPC definition. NpcCharacter falls back to casting its CharacterDefinition to this type.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface INpcDefinitionCarrier : IDefinitionCarrier, ICharacterDefinitionCarrier
    {
        NpcDefinition NpcDefinition { get; }
    }
}
