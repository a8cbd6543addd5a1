/*
 * Gives a definition carrier typed access to its static object definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IStaticObjectDefinitionCarrier : IDefinitionCarrier
    {
        StaticObjectDefinition StaticObjectDefinition { get; }
    }
}
