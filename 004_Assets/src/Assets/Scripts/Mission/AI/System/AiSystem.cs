namespace Assets.Scripts.Mission.AI.System
{
    /// <summary>
    /// The NPC AI system's shared definitions.
    /// </summary>
    public static class AiSystem
    {
        /// <summary>
        /// How an NPC's AI is updated.
        /// </summary>
        public enum AiCategory
        {
            /// <summary>
            /// The only category declared.
            /// </summary>
            NORMAL
        }
    }
}
