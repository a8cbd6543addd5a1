/*
 * An entity whose state machines include a character layer. The crowd, enemy, aware and assassin
 * state-machine carriers build on this one.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICharacterStateMachinesCarrier : 
        IDefinitionCarrier, 
        IEntityStatsCarrier, 
        IStateMachinesCarrier, 
        IEntity
    {
        CharacterStateMachines CharacterStateMachines { get; }
    }
}
