/*
 * Holds static tables for presenting an assassin's stats: stat types in three groups, and a
 * comparison that orders skill previews.
 */
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    public static class AssassinStatsHelper
    {
        /// <summary>
        /// Three groups of three, four and four stat types, kept in this order within each group.
        /// </summary>
        private static readonly EStatType[][] s_AssassinStatsMapping = 
        {
            new []
            {
                EStatType.Control,
                EStatType.Climb,
                EStatType.Run
            },
            new []
            {
                EStatType.MobilityPerceptionRange,
                EStatType.VisibilityInLee,
                EStatType.VisibilityInSun,
                EStatType.VisibilityRangeOnRooftop
            },
            new []
            {
                EStatType.WalkSpeed,
                EStatType.PerceptionReactionSpeed,
                EStatType.MaxHp,
                EStatType.HealthRegenRate
            }
        };

        /// <summary>
        /// Orders by Type first, then by SkillCategoryThreshold, both ascending, with subtraction
        /// giving the sign. Example: same Type and thresholds 5 and 2 give 3, so the threshold-2
        /// preview comes first.
        /// </summary>
        private static System.Comparison<SkillPreview> s_skillOrderComparer = new System.Comparison<SkillPreview>((a, b) =>
        {
            if (a.Type == b.Type)
            {
                return a.SkillCategoryThreshold - b.SkillCategoryThreshold;
            }
            return a.Type - b.Type;
        });
    }
}
