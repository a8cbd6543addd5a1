namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether the mission's state may be saved as a checkpoint.
    /// </summary>
    public static class CheckpointManager
    {
        public static bool IsCheckpointStateCertified { get; private set; }

        /// <summary>
        /// Certifies the state (or not): a player who leaves the dark while chased may not be saved there.
        /// </summary>
        public static void CheckCheckpointStateCertified(bool _certified)
        {
            IsCheckpointStateCertified = _certified;
        }
    }
}
