namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// An input of the player and when it was made (in the controller's local time).
    /// </summary>
    public class RecordedInput
    {
        public RecordedInput(PlayerAction _action, float _localTimeSec)
        {
            Action = _action;
            m_localTimeSec = _localTimeSec;
        }

        private readonly float m_localTimeSec;

        public PlayerAction Action { get; private set; }

        public float GetLocalTimeSec()
        {
            return m_localTimeSec;
        }
    }
}
