using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The payload of a <see cref="PredicateCallbackDelayState{TEntity}"/>: the wait ends when <see cref="Predicate"/> holds.
    /// </summary>
    public class PredicateCallbackPayload : CallbackPayload, IPredicatePayload
    {
        public Func<bool> Predicate { get; set; }

        public override void Reset()
        {
            base.Reset();
            Predicate = null;
        }
    }
}
