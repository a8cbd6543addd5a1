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
            public Bench Bench { set; private get; }
            public Vector3 Position { set; private get; }
            public Quaternion Orientation { set; private get; }
            public Vector3 RandomOffset { set; private get; }
            public EntityId EntityId { set; private get; }
            #endregion
        }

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
        #endregion

        public void SetSeat(ESeats _seat, Vector3 _position, Quaternion _orientation)
        {
        }
    }
}
