/*
 * Holds a mood, a region and a list of mission indices that belong to that pair.
 */
namespace Assets.Scripts.UI.Missions
{
    using System.Collections.Generic;
    using AcierProtocol;

    public class UIMissionRegionData
    {
        public EMood            Mood;
        public ERegion          MissionRegion;
        public List < int >   MissionIndexList;
    }
}
