namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The medals of the player's mission progress.
    /// </summary>
    public static class MedalManager
    {
        /// <summary>
        /// What a finished mission reports to the medals: whether it was completed, the highest mission completed,
        /// the missions done in all.
        /// </summary>
        public class MedalData
        {
            public readonly bool m_missionCompletition;
            public readonly int m_missionNumbersCompleted;
            public readonly int m_totalMissionsDone;

            public MedalData(bool _missionCompletition, int _missionNumbersCompleted, int _totalMissionsDone)
            {
                m_missionCompletition = _missionCompletition;
                m_missionNumbersCompleted = _missionNumbersCompleted;
                m_totalMissionsDone = _totalMissionsDone;
            }
        }
    }
}
