/*
 * Trigger with a target entity id and the source it comes from.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface ITargetTrigger : ITargetCarrier, ITrigger
    {
        ETargetSource TargetSource { get; }
    }
}
