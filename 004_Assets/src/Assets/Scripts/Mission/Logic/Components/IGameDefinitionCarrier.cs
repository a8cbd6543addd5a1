/*
 * Adds a typed GameDefinition next to the generic Definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IGameDefinitionCarrier : IDefinitionCarrier
    {
        GameDefinition GameDefinition { get; }
    }
}
