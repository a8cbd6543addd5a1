/*
 * Effect that computes its target entity id from a rules carrier according to its target source.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using Assets.Scripts.Mission.Logic.Components;

    public interface ITargetEffect : ITargetCarrier, IEffect
    {
        void ComputeTargetEntityId(IRulesCarrier _rulesCarrier);
        ETargetSource TargetSource { get; }
    }
}
