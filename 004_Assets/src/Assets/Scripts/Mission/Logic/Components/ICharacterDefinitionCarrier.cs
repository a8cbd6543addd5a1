/*
 * Adds a typed CharacterDefinition next to the generic Definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICharacterDefinitionCarrier : IDefinitionCarrier
    {
        CharacterDefinition CharacterDefinition { get; }
    }
}
