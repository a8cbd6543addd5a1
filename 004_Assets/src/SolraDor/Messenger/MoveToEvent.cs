/*
 * Asks a character to move along a navmesh path. It records which input started the move, a speed
 * factor, an optional off-mesh link and dispatcher, and, through the second constructor, a
 * direction to face once the move is done.
 */
using UnityEngine;
using System.Utils;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class MoveToEvent : Message
    {
        public enum InputType
        {
            Hotspot,
            GroundTap,
            GroundDrag
        }

        //--------------------------------------------------

        private NavMeshPath m_path;
        /// <summary>
        /// The event holds the caller's NavMeshPath object itself, so later changes to that object
        /// show through Path.
        /// </summary>
        public NavMeshPath Path {
            get { return m_path; }
            private set {  m_path = value; }
        }

        private InputType m_type;
        public InputType Type
        {
            get { return m_type; }
            private set { m_type = value; }
        }

        private float m_speedFactor;
        public float SpeedFactor
        {
            get { return m_speedFactor; }
            private set { m_speedFactor = value; }
        }

        private float m_deltaPercentage;
        public float DeltaPercentage
        {
            get { return m_deltaPercentage; }
            private set { m_deltaPercentage = value; }
        }

        private OffMeshLink m_link;
        public OffMeshLink Link
        {
            get { return m_link; }
            private set { m_link = value; }
        }

        private DispatcherType m_dispatcher;
        public DispatcherType Dispatcher
        {
            get { return m_dispatcher; }
            private set { m_dispatcher = value; }
        }

        private bool m_enableFacing;
        public bool EnableFacing
        {
            get { return m_enableFacing; }
            private set { m_enableFacing = value; }
        }

        /// <summary>
        /// This has meaning only when EnableFacing is true; the first constructor leaves it at
        /// Vector3.zero.
        /// </summary>
        public Vector3 FacingDirection { get; private set; }

        //--------------------------------------------------

        /// <summary>
        /// Constructor.
        /// </summary>
        public MoveToEvent(NavMeshPath _path, InputType _type, float _speedFactor = -1f, OffMeshLink _link = null, DispatcherType _dispatcher = DispatcherType.Unknown)
        {
            Path = _path;
            Type = _type;
            // When the caller passes no value this is -1, so listeners must handle -1 themselves.
            SpeedFactor = _speedFactor;
            Link = _link;
            Dispatcher = _dispatcher;
            // The facing constructor chains here first, so facing starts switched off for both
            // constructors.
            EnableFacing = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_facingDirection">The direction toward which the character should turn himself after the move action has 
        /// completed.</param>
        public MoveToEvent(NavMeshPath _path, Vector3 _facingDirection, InputType _type, float _speedFactor = -1f, OffMeshLink _link = null, DispatcherType _dispatcher = DispatcherType.Unknown)
            : this(_path, _type, _speedFactor, _link, _dispatcher)
        {
            // This runs after the chained constructor, so this true replaces the false set there.
            EnableFacing = true;
            FacingDirection = _facingDirection;
        }
    }
}
