using System.Collections.Generic;

namespace Assets.Scripts.Mission.Environment
{
    /// <summary>
    /// The procedural part of a mission: the layout of its level, whose decors are spread over cells.
    /// </summary>
    public class ProceduralMissionManager
    {
        /// <summary>
        /// Whether the mission plays itself (an automated run).
        /// </summary>
        public bool IsAutomation { get; set; }

        /// <summary>
        /// The level's layout: the decor cells of each decor (by its number).
        /// </summary>
        public class MissionLayoutData
        {
            /// <summary>
            /// Created once and never replaced, so DecorsData is the same dictionary on every call.
            /// </summary>
            private readonly Dictionary<int, List<DecorCell>> m_decorsData = new Dictionary<int, List<DecorCell>>();

            /// <summary>
            /// Keyed by decor number. List order matters: PigeonSpawner starts a flock at each
            /// list's first cell and flies through the rest in order.
            /// </summary>
            public Dictionary<int, List<DecorCell>> DecorsData
            {
                get { return m_decorsData; }
            }
        }

        private static ProceduralMissionManager s_instance;

        private readonly MissionLayoutData m_layoutData = new MissionLayoutData();

        /// <summary>
        /// Made on first access and kept; all callers share one layout.
        /// </summary>
        public static ProceduralMissionManager Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new ProceduralMissionManager();
                }
                return s_instance;
            }
        }

        public MissionLayoutData LayoutData
        {
            get { return m_layoutData; }
        }
    }
}
