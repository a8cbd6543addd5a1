using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The world of the character selection, when it is in the scene: the debriefing goes on along its timeline.
    /// </summary>
    public class UICharacterSelectionManageWorld : MonoBehaviour
    {
        /// <summary>
        /// The timeline of the world moves on to its next event (the debriefing).
        /// </summary>
        public void TimelineEvent()
        {
            SendMessage("OnTimelineEvent", SendMessageOptions.DontRequireReceiver);
        }
    }
}
