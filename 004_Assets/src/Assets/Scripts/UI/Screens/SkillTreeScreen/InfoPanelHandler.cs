/*
 * Drives the skill tree's info panel from the shared SkillTreeData. It holds labels for heading,
 * sub heading, rank and description, an icon texture, and two RuleListHandler lists named for the
 * current and the next rank, laid out through a UITable and a UIAlignmentBox. Init takes the same
 * data object that carries the tree's change events.
 */
using UnityEngine;


using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;
using Assets.Scripts.UI.Utils.Extensions;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class InfoPanelHandler : MonoBehaviour
    {
        #region structors
        #endregion structors
        #region fields
        [SerializeField]
        private UILabel m_heading;
        [SerializeField]
        private UILabel m_subHeading;
        [SerializeField]
        private UILabel m_rank;
        [SerializeField]
        private UILabel m_description;
        [SerializeField]
        private UITexture m_icon;
        [SerializeField]
        private RuleListHandler m_current;
        [SerializeField]
        private RuleListHandler m_next;
        [SerializeField]
        private UITable m_table;
        [SerializeField]
        private UIAlignmentBox m_alignmentBox;

        /// <summary>
        /// Set through Init; this SkillTreeData type carries the onDataChanged,
        /// onClassSelectionChanged and onSkillSelectionChange lists that the tree handlers
        /// subscribe to.
        /// </summary>
        private SkillTreeData m_data;
        private int m_pendingEvents;

        /// <summary>
        /// Localization key for the rank label's text, resolved through StringId like the screen's
        /// other strings.
        /// </summary>
        private static readonly StringId s_Rank = new StringId("mta_stats_rank");
        #endregion fields
        #region properties
        public bool Enabled
        {
            set
            {

            }
        }
        #endregion properties
        #region methods
        public void Init(SkillTreeData _data)
        {

        }

        public void Clear()
        {

        }

        private void Awake()
        {

        }

        private void OnEnable()
        {

        }

        private void EnableListeners()
        {

        }

        private void DisableScreen()
        {

        }

        private void OnDataUpdated()
        {

        }

        private void OnSkillSelectionChange()
        {

        }

        private void UpdateHandler()
        {

        }

        private void OnAligned()
        {

        }

        private void OnBoxAligned()
        {

        }
        #endregion methods
    }
}
