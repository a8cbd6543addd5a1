namespace LUX
{
    /// <summary>
    /// Knows whether the game is paused.
    /// </summary>
    public class PauseMan
    {
        /// <summary>
        /// Made on the first Instance() call. IsPaused is false until someone sets it.
        /// </summary>
        private static PauseMan s_instance;

        public static PauseMan Instance()
        {
            if (s_instance == null)
            {
                s_instance = new PauseMan();
            }
            return s_instance;
        }

        /// <summary> True while the pause menu holds the game. </summary>
        public bool IsPaused { get; set; }
    }
}
