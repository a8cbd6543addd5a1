/*
 * Entity component that counts mission events for the results: enemy kills, combats, ground and
 * roof entries, flights, hiding spots and skills used, plus per-hotspot, per-alert-level and
 * per-skill-name tallies and lowest base health values. OnActivate zeroes the integer counters and
 * subscribes OnNpcKilled to NPCKillEvent on the Messenger singleton, and OnUnregistered removes
 * that listener. The Get lookups return 0 for anything not recorded.
 */
using SolraDor.Messenger;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Combat;
using AcierProtocol;
using static SharedDataLib.Mission.Globals;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Entity Component to keep track of mission specific data
    /// filled for the results definition
    /// </summary>
    public class MissionResult : Component, IReadOnlyMissionResult
    {
        /// <summary>
        /// Use counts per hotspot, read through GetUsedHotspotCount.
        /// </summary>
        private readonly BBDictionary<EHotspot, int> m_hotspotCounter;
        /// <summary>
        /// Counts per alert level, read through GetNotoriety.
        /// </summary>
        private readonly BBDictionary<EAlertLevel, int> m_notorietyCounter;
        /// <summary>
        /// Use counts keyed by skill name, read through GetSkillUsageCount.
        /// </summary>
        private readonly BBDictionary<string, int> m_skillUsage;

        private int m_assassinations;
        private int m_combatCount;
        private int m_conqueredEnemyCount;
        private int m_enterGroundCount;
        private int m_enterRoofCount;
        private int m_fledCount;
        private int m_killedEnemyCount;
        /// <summary>
        /// Reset does not touch this value or LowestBaseHealthMax, so both keep their values
        /// through OnActivate.
        /// </summary>
        private float m_lowestBaseHealth;
        private float m_lowestBaseHealthMax;
        private int m_usedHidingSpotCount;
        private int m_usedSkillsCount;

        #region Get/Set
        /// <summary>
        /// The private setter has no body, so this count changes only through m_assassinations; the
        /// other count properties work the same way.
        /// </summary>
        public int AssassinationCount { private set {  }
            get {
                return m_assassinations;
            }
        }

        public int CombatCount { private set {  }
            get {
                return m_combatCount;
            }
        }

        public int ConqueredEnemyCount { private set {  }
            get {
                return m_conqueredEnemyCount;
            }
        }

        public int EnterGroundCount { private set {  }
            get {
                return m_enterGroundCount;
            }
        }

        public int EnterRoofCount { private set {  }
            get {
                return m_enterRoofCount;
            }
        }

        public int FledCount { private set {  }
            get {
                return m_fledCount;
            }
        }

        public int KilledEnemyCount { private set {  }
            get {
                return m_killedEnemyCount;
            }
        }

        public float LowestBaseHealth { private set {  }
            get {
                return m_lowestBaseHealth;
            }
        }

        public float LowestBaseHealthMax { private set {  }
            get {
                return m_lowestBaseHealthMax;
            }
        }

        public int UsedHidingSpotCount { private set {  }
            get {
                return m_usedHidingSpotCount;
            }
        }

        public int UsedSkillsCount { private set {  }
            get {
                return m_usedSkillsCount;
            }
        }
        #endregion

        public int GetNotoriety(EAlertLevel _level)
        {
            int count;
            // Returns 0 when the dictionary is null or the level has no entry, so a level never
            // counted reads as 0.
            return m_notorietyCounter != null && m_notorietyCounter.TryGetValue(_level, out count) ? count : 0;
        }

        public int GetSkillUsageCount(string _skillName)
        {
            int count;
            // A null skill name short-circuits to 0 before any dictionary lookup.
            return m_skillUsage != null && _skillName != null && m_skillUsage.TryGetValue(_skillName, out count) ? count : 0;
        }

        public int GetUsedHotspotCount(EHotspot _hotspot)
        {
            int count;
            // Same rule as GetNotoriety: a null dictionary or a hotspot without an entry gives 0.
            return m_hotspotCounter != null && m_hotspotCounter.TryGetValue(_hotspot, out count) ? count : 0;
        }

        public void IncreaseCombatCounter()
        {
        }

        public void IncreaseEnterGroundCounter()
        {
        }

        public void IncreaseEnterRooftopCounter()
        {
        }

        public void IncreaseFleeCounter()
        {
        }

        public void IncreaseNotorietyCounter(EAlertLevel _level)
        {
        }

        public void IncreaseUsedHotspotCount(EHotspot _hotspot)
        {
        }

        /// <summary>
        /// The mission starts: the counts start at zero and the NPCs' deaths are counted.
        /// </summary>
        public override void OnActivate()
        {
            // Reset runs before the listener is added, so kills handled after activation count up
            // from zero.
            Reset();
            // The subscription lasts until OnUnregistered removes it.
            Messenger.Instance.AddListener<NPCKillEvent>(OnNpcKilled);
        }

        public override void OnUnregistered()
        {
            // Undoes the OnActivate subscription, so kills after unregistration are not counted.
            Messenger.Instance.RemoveListener<NPCKillEvent>(OnNpcKilled);
        }

        public void ResetHealthStats()
        {
        }

        #region Event Handling

        private void OnNpcKilled(NPCKillEvent _message)
        {
            // The message is not inspected, so every NPCKillEvent adds one; two kill events give a
            // count of 2.
            ++m_killedEnemyCount;
        }

        private void OnSkillEvent(SkillEvent _message)
        {
        }
        
        private void PlayerAlertLevelOnStateChanged(IStateMachine _stateMachine, EStateType _from, EStateType _to)
        {
        }

        private void PlayerMainOnStateChanged(IStateMachine _stateMachine, EStateType _from, EStateType _to)
        {
        }
        #endregion

        #region Private Helper Functions

        /// <summary>
        /// Zeroes the nine integer counters only. The three dictionaries and the two lowest-health
        /// floats keep their values.
        /// </summary>
        private void Reset()
        {
            m_assassinations = 0;
            m_combatCount = 0;
            m_conqueredEnemyCount = 0;
            m_enterGroundCount = 0;
            m_enterRoofCount = 0;
            m_fledCount = 0;
            m_killedEnemyCount = 0;
            m_usedHidingSpotCount = 0;
            m_usedSkillsCount = 0;
        }
        #endregion

        #region stats listener

        private void StatsListener(IReadonlyStatValueBase _statValue, object _previousValue)
        {


        }
        #endregion
    }
}
