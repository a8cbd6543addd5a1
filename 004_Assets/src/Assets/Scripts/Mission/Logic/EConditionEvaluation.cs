namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// How a condition evaluates: met, not met, or not to be told (nothing to evaluate it on).
    /// </summary>
    public enum EConditionEvaluation
    {
        False,
        True,
        Unknown
    }
}
