using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A place to hide: the cover and the spot in it where the player goes.
    /// </summary>
    public class HidingLocation
    {
        public ISoftCover Entity { get; set; }

        public Transform HidingSpot { get; set; }
    }
}
