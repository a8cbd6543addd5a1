using UnityEngine;

namespace Assets.Scripts.Mission
{
    /// <summary>
    /// Drives the mission flow from the player loop: the mission manager adds it to the mission root when the
    /// mission loads; each frame it runs the manager's jobs and objectives, and starts the mission once it waits
    /// for go.
    /// </summary>
    public class MissionManagerDriver : MonoBehaviour
    {
        /// <summary>
        /// Runs every frame while this component is enabled; MissionManager.Instance is not
        /// checked, so the manager must exist for as long as the driver does.
        /// </summary>
        private void Update()
        {
            MissionManager.Instance.Update();
            MissionManager.Instance.UpdateLogicInterface();
            MissionManager.Instance.Go();
        }
    }
}
