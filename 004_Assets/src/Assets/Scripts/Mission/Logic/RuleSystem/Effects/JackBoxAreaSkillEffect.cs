using SharedBaseLib.Core;
using Assets.Scripts.Mission.Definitions.WeaponDefinition;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Items;
using Assets.Scripts.Mission.Logic.States;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.MissionManagement;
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
                set { m_affectedCharacters = value; }
            }

            public BBList<SkillAreaHelper.Zone> Zones
            {
                set { m_zones = value; }
            }

            public bool[,] ZoneConnections
            {
                set { m_zoneConnections = value; }
            }

            public Vector3 AreaCenter
            {
                set { ; }
            }
        }

    }
}
