using SolraDor.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The transitions of the UI between the mission and the menus: a change of the player's experience (the highest
    /// mission completed) is shown on the way back.
    /// </summary>
    public class UITransitionManager : Singleton<UITransitionManager>
    {
        /// <summary>
        /// The missions newly completed, to show on the way back to the menus.
        /// </summary>
        public int PendingExperienceChange { get; private set; }

        public void HandleExperienceChange(int _previousHighestMissionId, int _highestMissionId)
        {
            PendingExperienceChange = Mathf.Max(0, _highestMissionId - Mathf.Max(0, _previousHighestMissionId));
        }
    }
}
