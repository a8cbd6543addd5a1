namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    /// <summary>
    /// Selects where a trigger or effect takes its target entity from.
    /// </summary>
    public enum ETargetSource
    {
        RuleOwner,
        Payload,
        Player,
        Custom
    }
}
