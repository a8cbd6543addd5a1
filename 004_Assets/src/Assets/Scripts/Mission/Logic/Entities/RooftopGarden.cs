/*
 * A hideout object that adds a RooftopGardenClothes property only the class can set.
 */
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class RooftopGarden : HideoutObject
    {
        public RooftopGardenClothes RooftopGardenClothes { private set; get; }
    }
}
