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
            readonly float m_attractRadiusSqr;

            int m_affectedCount;
            readonly int m_maxAffectedCount;

            BBList<SkillAreaHelper.AffectedNpc> m_affectedCharacters;

            BBList<SkillAreaHelper.Zone> m_zones;
            bool[,] m_zoneConnections;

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

    }
}
