using AcierProtocol;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIDebriefingBehaviour
    {
        /// <summary>
        /// How the debriefing is shown: a new one, or excluded (hidden before a new one is shown).
        /// </summary>
        public enum DisplayMode
        {
            New,
            Exclude,
        }

        private DisplayMode m_mode = DisplayMode.Exclude;

        public DisplayMode Mode
        {
            get { return m_mode; }
        }

        /// <summary>
        /// Shows the debriefing (New) or moves it out (Exclude).
        /// </summary>
        public void SetMode(DisplayMode _mode)
        {
            m_mode = _mode;
            if (_mode == DisplayMode.New)
            {
                Show();
            }
            else
            {
                Exclude();
            }
        }

        /// <summary>
        /// The rewards of the mission's end (the EndMission answer): shown by the rewards and challenges parts.
        /// </summary>
        public MissionReward MissionRewardData
        {
            set
            {
                DebriefingRewardsBehaviour.MissionRewardData = value;
                DebriefingChallengesBehaviour.MissionRewardData = value;
                SetMissionReward(value);
            }
        }

        /// <summary>
        /// The user profile as it was before the mission.
        /// </summary>
        public UserProfile OldUserProfile
        {
            set
            {
                SetOlduserProfile(value);
            }
        }

        private void UpdateMainTitle(bool _missionCompleted)
        {
            MainTitle.text = new StringId(_missionCompleted ? "DEBRIEFING_MISSION_COMPLETED" : "DEBRIEFING_MISSION_FAILED").GetLocalizedString();
        }
    }
}
