/*
 * Adds a typed AvatarDefinition next to the character and generic definitions.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IAvatarDefinitionCarrier : IDefinitionCarrier, ICharacterDefinitionCarrier
    {
        AvatarDefinition AvatarDefinition { get; }
    }
}
