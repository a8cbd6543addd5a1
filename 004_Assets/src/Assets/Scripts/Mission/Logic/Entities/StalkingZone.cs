using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;
using FM.AttributeTools;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class StalkingZone : GameEntity
    {
        public StalkingZoneComponent StalkingZoneComponent { private set; get; }
    }
}
