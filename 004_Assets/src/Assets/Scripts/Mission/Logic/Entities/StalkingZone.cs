using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// Each zone has two stalkers; their gun transforms are set from outside.
    /// </summary>
    public class StalkingZone : GameEntity
    {
        public StalkingZoneComponent StalkingZoneComponent { private set; get; }

        /// <summary> Where the first stalker of the zone shoots from. </summary>
        public Transform FirstStalkerGun { set; get; }

        /// <summary> Where the second stalker of the zone shoots from. </summary>
        public Transform SecondStalkerGun { set; get; }
    }
}
