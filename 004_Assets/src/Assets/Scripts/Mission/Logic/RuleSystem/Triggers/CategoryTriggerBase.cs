using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    /// <summary>
    /// Trigger that holds as long as the carrier is in one of the trigger's categories.
    /// </summary>
    public abstract class CategoryTriggerBase<T> : TriggerBase<T>
        where T : IRulesCarrier
    {
        protected CategoryTriggerBase() : base(ETriggerType.Category, null)
        {
        }
    }
}
