namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player's inputs recorded with their time, replayed by the controller.
    /// </summary>
    public class SatelliteRecordedInputBuffer
    {
        private readonly RecordedInputQueue m_inputs = new RecordedInputQueue();

        public void Record(PlayerAction _action, float _localTimeSec)
        {
            m_inputs.PushBack(new RecordedInput(_action, _localTimeSec));
        }

        /// <summary>
        /// The recorded inputs, oldest first; those made up to <paramref name="_localTimeSec"/> are due.
        /// </summary>
        public RecordedInputQueue GetRecordedInputsInLocalTime(float _localTimeSec)
        {
            return m_inputs;
        }
    }
}
