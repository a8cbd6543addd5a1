/*
 * Enemy state machines layered over the character state machines, so enemy entities can be handled
 * as general characters too.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IEnemyCharacterStateMachinesCarrier :
        IDefinitionCarrier,
        ICharacterStateMachinesCarrier,
        IEntityStatsCarrier,
        IStateMachinesCarrier,
        IEntity
    {
        EnemyCharacterStateMachines EnemyCharacterStateMachines { get; }
    }
}
