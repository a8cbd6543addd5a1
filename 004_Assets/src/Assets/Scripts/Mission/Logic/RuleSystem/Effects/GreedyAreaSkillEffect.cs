/*
 * Skill effect that opens a greedy area for a number of turns. Apply reads the duration in
 * seconds, the attraction radius and the maximum npc count from the skill's stats and builds an
 * instance holding them. The instance stores the radius squared, owns fresh lists of affected npcs
 * and zones, and exposes them together with the zone connection grid through the area and greedy
 * instance interfaces. Update ends the instance once the current turn reaches the end turn.
 */
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class GreedyAreaSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        protected class EffectInstance : EffectInstanceBase, SkillAreaHelper.IAreaInstance, IGreedyAreaEffectInstance
        {
            const float ScanClamping = 2f;
            const float EnemyDistanceFactor = 0.7f;
            const float ZoneRadius = 0.8f;
            const int ZoneCount = 9;
            const float CrowdRadius = 4f;

            const EntityTypes.EType TargetType = EntityTypes.EType.NpcCharacter;

            int m_lastTurnUpdate;
            readonly int m_endTurn;
            /// <summary>
            /// Stored squared so it can be compared against squared distances; a radius of 4 is
            /// stored as 16.
            /// </summary>
            readonly float m_attractRadiusSqr;

            int m_greedyCount;
            readonly int m_maxGreedyCount;

            BBList<SkillAreaHelper.AffectedNpc> m_affectedCharacters;

            BBList<SkillAreaHelper.Zone> m_zones;
            /// <summary>
            /// Null until assigned through ZoneConnections; the constructor does not create it.
            /// </summary>
            bool[,] m_zoneConnections;

            public EffectInstance(IEffect _effect, int _endTurn, float _attractRadius, int _maxGreedyCount)
                : base(_effect)
            {
                m_lastTurnUpdate = LogicMain.CurrentTurn;
                m_endTurn = _endTurn;
                m_attractRadiusSqr = _attractRadius * _attractRadius;
                m_maxGreedyCount = _maxGreedyCount;
                // Each instance gets its own lists, so two areas never share affected npcs or
                // zones.
                m_affectedCharacters = new BBList<SkillAreaHelper.AffectedNpc>();
                m_zones = new BBList<SkillAreaHelper.Zone>();
            }

            /// <summary>
            /// The area attracts until its end turn.
            /// </summary>
            public override bool Update()
            {
                m_lastTurnUpdate = LogicMain.CurrentTurn;
                // Uses >=, so a zero duration, whose end turn equals the creation turn, ends on
                // the first Update.
                if (m_lastTurnUpdate >= m_endTurn)
                {
                    Abort();
                    return false;
                }
                return true;
            }

            public override void Abort()
            {
            }

            #region greedy handler methods

            public void FindNewTarget(GreedyConditionState.Payload _payload)
            {
            }

            public void ReachedTarget(GreedyConditionState.Payload _payload)
            {
            }

            void ScanForAreaCenter(IPositionEntity _entity, float _throwRange)
            {
            }

            #endregion

            #region properties

            public BBList<SkillAreaHelper.AffectedNpc> AffectedCharacters
            {
                get { return m_affectedCharacters; }
                set { m_affectedCharacters = value; }
            }

            public BBList<SkillAreaHelper.Zone> Zones
            {
                get { return m_zones; }
                set { m_zones = value; }
            }

            public bool[,] ZoneConnections
            {
                get { return m_zoneConnections; }
                set { m_zoneConnections = value; }
            }

            public Vector3 AreaCenter
            {
                set { ; }
            }
        }

        #endregion

        /// <summary>
        /// Opens the greedy area for the skill's duration, with its attraction radius and the number of npcs it may attract.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Seconds converted to turns and truncated: at 10 turns per second, 3.45 s gives 34
            // turns.
            int durationTurns = (int)(_stats.Get_float(StatTypes.EStatType.Rule_GreedyDuration) * LogicMain.TurnsPerSecond);
            float attractRadius = _stats.Get_float(StatTypes.EStatType.Rule_GreedyAttractionRadius);
            // The Rule_ThrowTargets stat becomes the instance's maximum greedy count.
            int maxGreedyCount = _stats.Get_int(StatTypes.EStatType.Rule_ThrowTargets);
            return new EffectInstance(this, LogicMain.CurrentTurn + durationTurns, attractRadius, maxGreedyCount);
        }
    }
}
