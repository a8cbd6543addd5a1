using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// Marks the trigger area of a stalking zone in the level; the hotspot managers create its entity from it.
    /// </summary>
    public class StalkingZoneTriggerComponent : MonoBehaviour
    {
    }
}
