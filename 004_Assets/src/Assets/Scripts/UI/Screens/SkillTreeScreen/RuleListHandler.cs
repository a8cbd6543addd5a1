/*
 * Fills one list of a skill's stat rules under a localized heading. UpdateData gets the skill, its
 * rank and a rank to compare with, the stat types to show, the heading key and two colors. It
 * places entries from m_dataPrefab inside the alignment box m_table.
 */
using System.Collections.Generic;

using UnityEngine;

using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Types;


namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class RuleListHandler : MonoBehaviour
    {
        public List<EventDelegate> onAlign;

        [SerializeField]
        private UIAlignmentBox m_table;

        [SerializeField]
        private GameObject m_dataPrefab;

        [SerializeField]
        private UIExtendedLabel m_heading;

        [SerializeField]
        private Transform m_anchorTarget;

        /// <summary>
        /// These heading keys are public so callers can pass one as UpdateData's heading: the
        /// current rank, the next level or the maximum rank.
        /// </summary>
        public static readonly StringId s_CurrentId = new StringId("mta_stats_current");
        public static readonly StringId s_NextRank = new StringId("mta_stats_next_level");
        public static readonly StringId s_MaxRank = new StringId("mta_stats_maximum");

        public bool Visible
        {
            set
            {

            }
        }
        
        public void UpdateData(UISkillId _skill, int _rank, int _rankCompare, EStatType[] _stats, StringId _heading, Color _colorDefault, Color _colorSecondary)
        {

        }

        private void Awake()
        {

        }

        private void OnEnable()
        {

        }

        private void OnDisable()
        {

        }
        
        private void OnReposition()
        {

        }
    }
}
