using Assets.Scripts.UI.Missions.MissionSelection;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>The hub's lists as they were last updated, for the tutorial to find their widgets.</summary>
    public class UIUpdateManager
    {
        private static UIUpdateManager s_instance;

        private readonly UIUpdateData m_data = new UIUpdateData();

        public static UIUpdateManager Instance
        {
            get { return s_instance ?? (s_instance = new UIUpdateManager()); }
        }

        public UIUpdateData Data
        {
            get { return m_data; }
        }

        public class UIUpdateData
        {
            /// <summary>The campaign's mission list, once it is shown.</summary>
            public UIMissionSelectionList CampaignMainList { get; set; }
        }
    }
}
