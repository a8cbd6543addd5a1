/*
 * Carries the aware-interaction state machines while also exposing the character and
 * interaction-character state machines. One object answers at each level.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IAwareInteractionCharacterStateMachinesCarrier : 
        IDefinitionCarrier,
        ICharacterStateMachinesCarrier,
        IInteractionCharacterStateMachinesCarrier,
        IEntityStatsCarrier,
        IStateMachinesCarrier,
        IEntity
    {
        AwareInteractionCharacterStateMachines AwareInteractionCharacterStateMachines { get; }
    }
}
