namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The hiding place the player's marker is in, if any.
    /// </summary>
    public class SatelliteHideMarkerTrigger
    {
        /// <summary>
        /// The hiding place the marker entered, null once it left.
        /// </summary>
        public HidingLocation Location { get; set; }

        public bool IsInside(out HidingLocation _location)
        {
            _location = Location;
            return _location != null;
        }

        /// <summary>
        /// Whether the marker is in a hiding place the player may hide at (it has a hiding spot).
        /// </summary>
        public bool Predicate(out HidingLocation _location)
        {
            _location = Location;
            return _location != null && _location.HidingSpot != null;
        }
    }
}
