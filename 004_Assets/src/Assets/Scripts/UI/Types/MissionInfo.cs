using SolraDor.Utils;

namespace Assets.Scripts.UI.Types
{
    /// <summary>
    /// The mission being played, as the UI sees it: its kind (which sets the UI's layout) and whether its statistics count.
    /// </summary>
    public class MissionInfo : Singleton<MissionInfo>
    {
        public enum EMissionType
        {
            MissionTypeHunt,
            MissionTypeStory1,
            MissionTypeStory2,
            MissionTypeStory3,
            MissionTypeNavalStory,
            MissionTypeCoop,
            MissionTypeSabotage,
            MissionTypeTutorial01,
            MissionTypeTutorial02,
            MissionTypeTutorial03,
            MissionTypeTutorial04,
            MissionTypeSecuritySystem,
            MissionTypeMagicianStory1,
            MissionTypeMagicianStory2,
            MissionTypeMagicianStory3,
            MissionTypeNavalLevel1,
            MissionTypeNavalLevel2,
            MissionTypeNavalLevel3,
            MissionTypeNavalLevel4,
            MissionTypeActivity,
            MissionTypeState,
            MissionTypeAnimus,
            MissionTypeArena,
            MissionTypePvp,
            MissionTypeChallenge
        }

        /// <summary>
        /// The kind of the mission being played.
        /// </summary>
        public EMissionType MissionType { get; set; }

        /// <summary>
        /// The UI's kind of a mission of the protocol's type: the animus, a story mission, a template (hunt) mission.
        /// </summary>
        public static EMissionType FromProtocol(AcierProtocol.EMissionType _type)
        {
            switch (_type)
            {
                case AcierProtocol.EMissionType.Animus_EMissionType:
                    return EMissionType.MissionTypeAnimus;
                case AcierProtocol.EMissionType.Mission_EMissionType:
                    return EMissionType.MissionTypeStory1;
                case AcierProtocol.EMissionType.Template_EMissionType:
                    return EMissionType.MissionTypeHunt;
                default:
                    return EMissionType.MissionTypeState;
            }
        }

        /// <summary>
        /// Whether the statistics of the mission count (once it has been left for the animus).
        /// </summary>
        public bool AllowStat { get; set; }
    }
}
