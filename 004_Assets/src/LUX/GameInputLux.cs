namespace LUX
{
    /// <summary>
    /// The game's input: what the taps were used for.
    /// </summary>
    public class GameInputLux
    {
        /// <summary> Whether the last tap was used by the game (and not by a menu). </summary>
        public class TapMappingState
        {
            public bool TapUsed { get; set; }
        }

        /// <summary>
        /// Made on the first Instance() call and kept from then on.
        /// </summary>
        private static GameInputLux s_instance;

        /// <summary>
        /// Readonly, so TapMapping always hands out this same object and callers may keep it.
        /// </summary>
        private readonly TapMappingState m_tapMapping = new TapMappingState();

        public static GameInputLux Instance()
        {
            if (s_instance == null)
            {
                s_instance = new GameInputLux();
            }
            return s_instance;
        }

        public TapMappingState TapMapping
        {
            get { return m_tapMapping; }
        }
    }
}
