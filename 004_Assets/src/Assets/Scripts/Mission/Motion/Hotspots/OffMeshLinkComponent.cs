using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// Level data set on an off-mesh link: which kind of parcour link it is. The off-mesh link manager hands it
    /// to the link's entity.
    /// </summary>
    public class OffMeshLinkComponent : MonoBehaviour
    {
        public eLinkType LinkType;
    }
}
