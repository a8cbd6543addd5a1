using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Broadcast by a state machine of type <typeparamref name="T"/> when it changes state.
    /// </summary>
    public class StateChangedMessage<T> : Message where T : IStateMachine
    {
        public StateChangedMessage(T _stateMachine, EStateType _from, EStateType _to)
        {
            value = _stateMachine;
            From = _from;
            To = _to;
        }

        /// <summary>
        /// The state machine that changed state.
        /// </summary>
        public readonly T value;

        public EStateType From { get; private set; }

        public EStateType To { get; private set; }
    }
}
