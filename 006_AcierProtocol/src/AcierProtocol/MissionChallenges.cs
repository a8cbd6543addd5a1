using System.Collections.Generic;

namespace AcierProtocol
{
    /// <summary>
    /// The challenges of a mission's end: those the player completed, and those the player progressed in.
    /// </summary>
    public class MissionChallenges
    {
        /// <summary>
        /// This class has no contract and is never serialised; both lists are filled in place,
        /// since neither property can be replaced.
        /// </summary>
        private readonly List<SharedDataLib.Challenge.Challenge> m_challengesCompleted = new List<SharedDataLib.Challenge.Challenge>();
        private readonly List<SharedDataLib.Challenge.Challenge> m_challengesProgress = new List<SharedDataLib.Challenge.Challenge>();

        public List<SharedDataLib.Challenge.Challenge> ChallengesCompleted { get { return m_challengesCompleted; } }

        public List<SharedDataLib.Challenge.Challenge> ChallengesProgress { get { return m_challengesProgress; } }
    }
}
