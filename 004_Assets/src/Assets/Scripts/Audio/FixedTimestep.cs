namespace Assets.Scripts.Audio
{
    using UnityEngine;

    /// <summary>
    /// The game's fixed time step: whether the game time runs, and its time scale.
    /// </summary>
    public static class FixedTimestep
    {
        private static bool s_isActive = true;

        /// <summary> False while the game time is held (e.g. while the player dies). </summary>
        public static bool IsActive
        {
            get { return s_isActive; }
            set { s_isActive = value; }
        }

        /// <summary> The scale the game time runs at (slow motion below 1). </summary>
        public static float TimeScale
        {
            get { return Time.timeScale; }
        }
    }
}
