using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using SharedBaseLib.Core;
using UnityEngine;
using static Assets.Scripts.Mission.Definitions.SkillData;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// Definition of a bench with its seats.
    /// </summary>
    public class Bench : HideoutObject
    {
        #region Definitions
        public class Seat
        {
            public Seat(Bench _bench, Vector3 _position, Quaternion _orientation, Vector3 _randomOffset)
            {
                Bench = _bench;
                Position = _position;
                Orientation = _orientation;
                RandomOffset = _randomOffset;
            }

            #region Instance Properties
            /// <summary>
            /// Write-only from outside: the setters are public, the getters private to the seat.
            /// </summary>
            public Bench Bench { set; private get; }
            public Vector3 Position { set; private get; }
            public Quaternion Orientation { set; private get; }
            public Vector3 RandomOffset { set; private get; }
            public EntityId EntityId { set; private get; }

            /// <summary> The spot (bench) the seat is offered on; InvalidId while the seat is not offered. </summary>
            public EntityId SpotEntity { get; set; } = EntityId.InvalidId;

            /// <summary> The character sitting on the seat; InvalidId while it is free. </summary>
            public EntityId OccupiedBy { get; set; } = EntityId.InvalidId;
            #endregion
        }

        /// <summary>
        /// Count follows the three seats, so it equals 3 and can size a seat array.
        /// </summary>
        public enum ESeats
        {
            Player, LeftNPC, RightNPC,
            Count
        };
        #endregion

        #region Instance Variables
        private Seat[] m_seats;
        #endregion

        #region Instance Properties
        public int AssassinationStartTurn { set { } }

        /// <summary> The bench's component in the level (where it is and where one sits). </summary>
        public Assets.Scripts.Mission.Motion.Hotspots.BenchComponent SpotComponent
        {
            // Looked up on the game object at each call, not cached; null without a game object.
            get { return GameObject != null ? GameObject.GetComponent<Assets.Scripts.Mission.Motion.Hotspots.BenchComponent>() : null; }
        }
        #endregion

        #region Events
        /// <summary> Raised when a seat of the bench is offered, taken or left. </summary>
        public event System.Action<Seat> SpotsChanged;
        #endregion

        public void SetSeat(ESeats _seat, Vector3 _position, Quaternion _orientation)
        {
        }
    }
}
