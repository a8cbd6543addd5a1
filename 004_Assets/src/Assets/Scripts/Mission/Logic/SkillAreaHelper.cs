/*
 * Supports skill areas by pairing affected NPCs with their distances, which sort nearest first. It
 * describes circular zones that can be free or blocked, and an area-instance contract listing
 * affected characters, zones and a matrix of zone connections. Static helpers place zones, drop
 * them to the ground, mark them blocked and link pairs of zones. Shared static navigation-mesh and
 * raycast objects sit alongside these helpers.
 */
using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public static partial class SkillAreaHelper
    {
        public partial class AffectedNpc : IComparable<AffectedNpc>
        {
            public AffectedNpc(NpcCharacter _npc, float _distance)
            {
                Npc = _npc;
                Distance = _distance;
            }

            public NpcCharacter Npc { private set; get; }

            public float Distance { private set; get; }

            /// <summary>
            /// Nearest first
            /// </summary>
            public int CompareTo(AffectedNpc _other)
            {
                // A null other sorts after this one (-1). Otherwise distances compare directly: 2
                // against 5 gives a negative result, so the NPC at 2 comes first.
                return _other == null ? -1 : Distance.CompareTo(_other.Distance);
            }
        }

        public class Zone
        {
            private Vector3 m_position;

            public Zone(Vector3 _position, float _radius)
            {
            }

            /// <summary>
            /// Has only a setter, so outside code can move the zone but cannot read the position
            /// back through this property.
            /// </summary>
            public Vector3 Position { set { m_position = value; } }

            public float Radius { set; get; }

            public bool IsFree { set; get; }

            public bool IsBlocked { set; get; }
        }

        public interface IAreaInstance
        {
            BBList<AffectedNpc> AffectedCharacters { get; set; }

            BBList<Zone> Zones { get; set; }

            /// <summary>
            /// A two-dimensional flag grid. SetZonesConnected takes two zone indices, _z1 and _z2.
            /// </summary>
            bool[,] ZoneConnections { get; set; }
        }

        public const float ExtraWidth = 0.3f;

        public static readonly NavMeshPath DummyPath = new NavMeshPath();

        /// <summary>
        /// Public, static and not readonly, so every caller shares and can overwrite this one
        /// struct value.
        /// </summary>
        public static NavMeshHit DummyHit = new NavMeshHit();

        /// <summary>
        /// Shared and overwritable by every caller, in the same way as DummyHit.
        /// </summary>
        public static RaycastHit DummyRayHit = new RaycastHit();

        private static Ray DummyRay;

        public static readonly int WalkableMask = 0;

        public static void FindZones(this IAreaInstance _instance, int _zoneCount, float _zoneRadius)
        {
        }

        private static void DropZoneToGround(Zone _zone)
        {
        }

        private static void SetZoneBlocked(Zone _zone)
        {
        }

        /// <summary>
        /// An extension on the area instance, so it works on that instance's zones and connection
        /// grid.
        /// </summary>
        private static void SetZonesConnected(this IAreaInstance _instance, int _z1, int _z2)
        {
        }
    }
}
