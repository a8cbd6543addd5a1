/*
 * Crowd state machines layered over the character state machines, so crowd entities can be handled
 * as general characters too.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICrowdCharacterStateMachinesCarrier : 
        IDefinitionCarrier, 
        ICharacterStateMachinesCarrier, 
        IEntityStatsCarrier, 
        IStateMachinesCarrier, 
        IEntity
    {
        CrowdCharacterStateMachines CrowdCharacterStateMachines { get; }
    }
}
