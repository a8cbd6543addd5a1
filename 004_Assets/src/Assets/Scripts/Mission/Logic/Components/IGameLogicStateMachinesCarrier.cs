/*
 * An entity carrying game-logic state machines. Unlike the character carriers, it has no character
 * state-machine layer.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IGameLogicStateMachinesCarrier :
        IDefinitionCarrier,
        IEntityStatsCarrier,
        IStateMachinesCarrier,
        IEntity
    {
        GameLogicStateMachines GameLogicStateMachines { get; }
    }
}
