namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    /// <summary>
    /// An effect that applies to the several targets it carries.
    /// </summary>
    public interface IMultipleTargetsEffect : IEffect, IMultipleTargetsCarrier
    {
    }
}
