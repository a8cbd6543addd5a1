/*
 * Read-only view of a mission's tallies. It offers counters for assassinations, combats, kills,
 * flights, ground and roof entries, hiding spots and skills, and the lowest base health with its
 * maximum. It also has lookups by alert level, by skill name and by hotspot.
 */
using AcierProtocol;
using static SharedDataLib.Mission.Globals;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IReadOnlyMissionResult
    {
        int AssassinationCount { get; }
        int CombatCount { get; }
        int ConqueredEnemyCount { get; }
        int EnterGroundCount { get; }
        int EnterRoofCount { get; }
        int FledCount { get; }
        int KilledEnemyCount { get; }
        float LowestBaseHealth { get; }
        float LowestBaseHealthMax { get; }
        int UsedHidingSpotCount { get; }
        int UsedSkillsCount { get; }
        int GetNotoriety(EAlertLevel _level);
        int GetSkillUsageCount(string _skillName);
        int GetUsedHotspotCount(EHotspot _hotspot);
    }
}
