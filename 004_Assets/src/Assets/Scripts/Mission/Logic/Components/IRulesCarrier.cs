/*
 * Gives an entity that has a definition, stats and state machines its rules component.
 * ISkillsCarrier extends this interface, so every skills carrier also carries rules.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IRulesCarrier : 
                IDefinitionCarrier, 
                IEntityStatsCarrier, 
                IStateMachinesCarrier, 
                IEntity, 
                Assets.Scripts.Mission.Logic.StateMachines.IPlayerMainCarrierEntity
    {
        Rules Rules { get; }
    }
}
