/*
 * Skill effect for a jack box that starts after a delay and lasts for a duration, both read in
 * seconds from the skill's stats and converted to turns. Apply also reads the attraction range and
 * the maximum number affected. The instance stores these, with the range squared, and owns fresh
 * lists of affected npcs and zones. Update compares the current turn only with the end turn.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Stats;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class JackBoxAreaSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        protected class EffectInstance : EffectInstanceBase, SkillAreaHelper.IAreaInstance
        {
            const float ZoneRadius = .5f;
            const int ZoneCount = 9;

            const EntityTypes.EType TargetType = EntityTypes.EType.EnemyCharacter;

            int m_lastTurnUpdate;
            readonly int m_startTurn;
            readonly int m_endTurn;
            /// <summary>
            /// The range is stored squared; a range of 3 is stored as 9.
            /// </summary>
            readonly float m_attractRadiusSqr;

            int m_affectedCount;
            readonly int m_maxAffectedCount;

            BBList<SkillAreaHelper.AffectedNpc> m_affectedCharacters;

            BBList<SkillAreaHelper.Zone> m_zones;
            bool[,] m_zoneConnections;

            public EffectInstance(IEffect _effect, int _startTurn, int _endTurn, float _attractRadius, int _maxAffectedCount)
                : base(_effect)
            {
                m_lastTurnUpdate = LogicMain.CurrentTurn;
                m_startTurn = _startTurn;
                m_endTurn = _endTurn;
                m_attractRadiusSqr = _attractRadius * _attractRadius;
                m_maxAffectedCount = _maxAffectedCount;
                m_affectedCharacters = new BBList<SkillAreaHelper.AffectedNpc>();
                m_zones = new BBList<SkillAreaHelper.Zone>();
            }

            /// <summary>
            /// The jack box waits for its start turn and attracts until its end turn.
            /// </summary>
            public override bool Update()
            {
                m_lastTurnUpdate = LogicMain.CurrentTurn;
                // Reaching or passing the end turn ends the instance.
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

        /// <summary>
        /// Sets the jack box off after its start delay, for the skill's duration, with its attraction range and target count.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // The start is now plus the delay in turns, and the end is the start plus the duration
            // in turns. For example, at 10 turns per second from turn 100, a 1.5 s delay and a 4 s
            // duration give start 115 and end 155.
            int startTurn = LogicMain.CurrentTurn + (int)(_stats.Get_float(StatTypes.EStatType.Rule_JackBoxStartDelay) * LogicMain.TurnsPerSecond);
            int endTurn = startTurn + (int)(_stats.Get_float(StatTypes.EStatType.Rule_SkillDuration) * LogicMain.TurnsPerSecond);
            float attractRadius = _stats.Get_float(StatTypes.EStatType.Rule_AttractionRange);
            int maxAffectedCount = _stats.Get_int(StatTypes.EStatType.Rule_ThrowTargets);
            return new EffectInstance(this, startTurn, endTurn, attractRadius, maxAffectedCount);
        }
    }
}
