namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// How an effect finds the entity it works on.
    /// </summary>
    public static class EffectTargetHelper
    {
        /// <summary>
        /// The entity an effect works on: the rule carrier itself when the target is its own id, else the registered entity of the target id.
        /// </summary>
        public static TTarget GetTargetEntity<TTarget>(IEntity _ruleCarrier, EntityId _targetId) where TTarget : class
        {
            if (_ruleCarrier != null && _ruleCarrier.Id.CompareTo(_targetId) == 0)
            {
                return _ruleCarrier as TTarget;
            }
            return _targetId.GetEntity<TTarget>();
        }
    }
}
