namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A <see cref="CallbackDelayState{TEntity}"/> whose wait also ends, on an update, when the predicate of its payload holds.
    /// </summary>
    public class PredicateCallbackDelayState<TEntity> : CallbackDelayState<TEntity> where TEntity : class, IEntity
    {
        public new PredicateCallbackPayload PayloadSelf
        {
            get { return Payload as PredicateCallbackPayload; }
        }

        protected override IPayload CreatePayload()
        {
            return base.CreatePayload() as PredicateCallbackPayload ?? new PredicateCallbackPayload();
        }

        public override void Update(IStateMachine<TEntity> _stateMachine, int _deltaTurns)
        {
            base.Update(_stateMachine, _deltaTurns);
            var payload = PayloadSelf;
            if (payload != null && payload.IsActive && payload.Predicate != null && payload.Predicate())
            {
                payload.Callback(true);
            }
        }
    }
}
