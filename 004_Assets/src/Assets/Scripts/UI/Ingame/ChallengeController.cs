using System.Collections.Generic;
using SharedDataLib.Challenge;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// The challenges known to the game, by id.
    /// </summary>
    public class ChallengeController
    {
        private static ChallengeController s_instance;

        private readonly Dictionary<int, Challenge> m_challenges = new Dictionary<int, Challenge>();

        public static ChallengeController GetInstance()
        {
            return s_instance ?? (s_instance = new ChallengeController());
        }

        /// <summary>The challenge of this id, null when it is unknown.</summary>
        public Challenge GetChallengeById(int _id)
        {
            Challenge challenge;
            m_challenges.TryGetValue(_id, out challenge);
            return challenge;
        }
    }
}
