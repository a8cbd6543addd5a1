namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player's gameplay state changed (roaming, parcour, interacting...): its new state, the machine that
    /// changed it, and whether it is a restored state. The event is reused: <see cref="Get"/> fills it.
    /// </summary>
    public class GameplayStateChangedEvent
    {
        private static readonly GameplayStateChangedEvent s_event = new GameplayStateChangedEvent();

        /// <summary>
        /// The handle the event is raised under.
        /// </summary>
        public static class EventHandle
        {
            public const int EventHandleId = (int)EStateMachineType.PlayerMain;
        }

        public int NewState { get; private set; }

        public IStateMachine StateMachine { get; private set; }

        public bool IsRestored { get; private set; }

        public static GameplayStateChangedEvent Get(int _newState, IStateMachine _stateMachine, bool _isRestored = false)
        {
            s_event.NewState = _newState;
            s_event.StateMachine = _stateMachine;
            s_event.IsRestored = _isRestored;
            return s_event;
        }
    }
}
