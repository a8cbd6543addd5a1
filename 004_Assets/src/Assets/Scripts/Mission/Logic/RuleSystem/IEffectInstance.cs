/*
 * A running effect: Update reports whether it keeps running, and Abort stops it.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface IEffectInstance
    {
        bool Update();
        IEffect Effect { get; }
        bool DemandAbortAll { get; }
        void Abort();
    }
}
