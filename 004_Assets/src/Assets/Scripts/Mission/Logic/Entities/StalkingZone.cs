using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class StalkingZone : GameEntity
    {
        public StalkingZoneComponent StalkingZoneComponent { private set; get; }
    }
}
