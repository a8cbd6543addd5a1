using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;

/// <summary>
/// Drives the logic from the player loop: while a mission runs, each frame updates LogicMain (entities, turns, jobs) and the auto-updateables.
/// The mission flow adds it to a game object of the mission when the mission loads.
/// </summary>
public class LogicMainDriver : MonoBehaviour
{
    private void Update()
    {
        // Nothing runs before OnMissionLoaded or after OnMissionUnloaded.
        if (!LogicMain.IsRunning)
        {
            return;
        }
        // The logic updates before the auto-updateables, with the same frame delta.
        LogicMain.UpdateFrame(Time.deltaTime);
        AutoUpdateManager.UpdateFrame(Time.deltaTime);
    }
}
