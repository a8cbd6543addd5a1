using Assets.Scripts.Mission.Logic.Components;
using FM.AttributeTools;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class RooftopGarden : HideoutObject
    {
        public RooftopGardenClothes RooftopGardenClothes { private set; get; }
    }
}
