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

        /// <summary>
        /// Starts as Exclude, so Mode reads Exclude until SetMode(New) is called.
        /// </summary>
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
            // The mode is stored before Show or Exclude runs, so Mode already returns the new
            // value during either call.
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
                // A null value throws here. The rewards part gets the old profile before it gets
                // the rewards.
                AssassinDataAtGameStart = MissionAssassin(value.OldUserProfile);
                DebriefingRewardsBehaviour.SetOldUserProfile(m_assassin);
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

        /// <summary>
        /// The assassin who played the mission, as the profile before it had them (the profile's first).
        /// </summary>
        private static Assassin MissionAssassin(UserProfile _profile)
        {
            // Gives null for a null profile, a null assassin holder or an empty list. With several
            // assassins, only the first is used.
            return _profile != null && _profile.assassins != null && _profile.assassins.assassins.Count > 0 ? _profile.assassins.assassins[0] : null;
        }

        private void UpdateMainTitle(bool _missionCompleted)
        {
            // The keys are looked up at call time, so the title uses the language that is active
            // when this runs.
            MainTitle.text = new StringId(_missionCompleted ? "DEBRIEFING_MISSION_COMPLETED" : "DEBRIEFING_MISSION_FAILED").GetLocalizedString();
        }
    }
}
