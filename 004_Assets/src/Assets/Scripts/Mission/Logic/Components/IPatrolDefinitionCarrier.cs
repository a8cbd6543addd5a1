/*
 * Gives a definition carrier typed access to its patrol definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPatrolDefinitionCarrier : IDefinitionCarrier
    {
        PatrolDefinition PatrolDefinition { get; }
    }
}
