/*
 * Holds one era and that era's region data, keyed by a pair of region and mood.
 */
namespace Assets.Scripts.UI.Missions
{
    using System.Collections.Generic;
    using AcierProtocol;

    public class UIMissionAgeData
    {
        public EEra MissionAge;
        public readonly Dictionary<KeyValuePair<ERegion, EMood>, UIMissionRegionData> MissionRegion;
    }
}
