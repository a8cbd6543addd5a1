/*
 * Adds typed interaction character state machines to an entity that carries character state
 * machines, stats and a definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInteractionCharacterStateMachinesCarrier : IDefinitionCarrier, ICharacterStateMachinesCarrier, IEntityStatsCarrier, IStateMachinesCarrier, IEntity
    {
        InteractionCharacterStateMachines InteractionCharacterStateMachines { get; }
    }
}
