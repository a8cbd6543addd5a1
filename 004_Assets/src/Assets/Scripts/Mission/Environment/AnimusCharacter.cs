namespace Assets.Scripts.Mission.Environment
{
    /// <summary>
    /// The character the player plays in the Animus, and the mission library it reaches (the decors of the level).
    /// </summary>
    public class AnimusCharacter
    {
        private static AnimusCharacter s_current;

        private readonly MissionLibraryAPI m_libraryAPI = new MissionLibraryAPI();

        /// <summary>
        /// Made on first access and kept; every later caller shares the same instance and its
        /// library.
        /// </summary>
        public static AnimusCharacter Current
        {
            get
            {
                if (s_current == null)
                {
                    s_current = new AnimusCharacter();
                }
                return s_current;
            }
        }

        /// <summary>
        /// One library per character, created with it.
        /// </summary>
        public MissionLibraryAPI LibraryAPI
        {
            get { return m_libraryAPI; }
        }
    }
}
