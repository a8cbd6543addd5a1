namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ISkillsCarrier : 
                IDefinitionCarrier, 
                IEntityStatsCarrier, 
                IRulesCarrier,
                IStateMachinesCarrier, 
                IEntity, 
                Assets.Scripts.Mission.Logic.StateMachines.IPlayerMainCarrierEntity
    {
        Skills Skills { get; }
    }
}
