using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The player's mission progress kept on the device: the highest mission their characters completed and the
    /// missions done in all.
    /// </summary>
    public static class DatabaseMadness
    {
        /// <summary>
        /// No mission acquired yet.
        /// </summary>
        public const int NoIdAcquired = -1;

        private const string c_highestCompletedMissionKey = "HighestCompletedMissionId_MyCharacters";
        private const string c_totalMissionsDoneKey = "TotalMissionsDone";

        public static int GetHighestCompletedMissionIdMyCharacters()
        {
            return PlayerPrefs.GetInt(c_highestCompletedMissionKey, NoIdAcquired);
        }

        public static void SetHighestCompletedMissionId_MyCharacters(int _missionId, bool _save)
        {
            PlayerPrefs.SetInt(c_highestCompletedMissionKey, _missionId);
            if (_save)
            {
                PlayerPrefs.Save();
            }
        }

        public static int GetTotalMissionsDone()
        {
            return PlayerPrefs.GetInt(c_totalMissionsDoneKey, 0);
        }

        public static void SetTotalMissionsDone(int _total, bool _save)
        {
            PlayerPrefs.SetInt(c_totalMissionsDoneKey, _total);
            if (_save)
            {
                PlayerPrefs.Save();
            }
        }
    }
}
