/*
 * Generic state machines. The patrol, projectile, interaction, player and hireling state machine
 * carriers all inherit this.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IStateMachinesCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        StateMachines StateMachines { get; }
    }
}
