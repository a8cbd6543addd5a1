using SharedDataLib.Mission;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// A waypoint of the mission: the game object a route passes, with its waypoint data
    /// </summary>
    public class MissionWaypoint : MissionBase<MissionWaypointData>
    {
        public MissionWaypointData Data
        {
            get { return GetData(); }
        }

        /// <summary>
        /// Takes the waypoint's data, placed where its game object stands
        /// </summary>
        public override void OnPostRead(MissionBaseData _nodeData)
        {
            base.OnPostRead(_nodeData);
            if (Data != null)
            {
                Data.X = transform.position.x;
                Data.Y = transform.position.y;
                Data.Z = transform.position.z;
                Data.Rotation = transform.eulerAngles.y;
            }
        }
    }
}
