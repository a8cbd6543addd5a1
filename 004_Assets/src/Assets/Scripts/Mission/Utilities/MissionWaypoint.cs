using SharedDataLib.Mission;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// A waypoint of the mission: the game object a route passes, with its waypoint data
    /// </summary>
    public class MissionWaypoint : MissionMonoBehaviour
    {
        private bool m_isActive;

        public MissionWaypointData Data { get; private set; }

        public override bool IsActive
        {
            get { return m_isActive; }
            protected set { m_isActive = value; }
        }

        /// <summary>
        /// Takes the waypoint's data, placed where its game object stands
        /// </summary>
        public override void OnPostRead(MissionBaseData _nodeData)
        {
            Data = _nodeData as MissionWaypointData;
            if (Data != null)
            {
                Data.X = transform.position.x;
                Data.Y = transform.position.y;
                Data.Z = transform.position.z;
                Data.Rotation = transform.eulerAngles.y;
            }
        }

        public override void OnDeserialized()
        {
        }

        public override void OnPreActivate()
        {
        }

        public override void OnActivate()
        {
            IsActive = true;
        }

        public override void OnDeactivate()
        {
            IsActive = false;
        }
    }
}
