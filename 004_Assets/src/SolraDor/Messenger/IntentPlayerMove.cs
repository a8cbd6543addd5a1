using UnityEngine;

namespace SolraDor.Messenger
{
    /// <summary>
    /// The player steers their character in a direction (gamepad stick).
    /// </summary>
    public class IntentPlayerMove : Intent
    {
        /// <summary>
        /// Both values are stored as given, with no clamping or normalising here.
        /// </summary>
        public IntentPlayerMove(Vector3 _velocity, float _speedFactor)
        {
            Velocity = _velocity;
            SpeedFactor = _speedFactor;
        }

        /// <summary> The direction (and speed) to move in. </summary>
        public Vector3 Velocity { get; private set; }

        /// <summary> How far the stick is pushed, scaling the speed. </summary>
        public float SpeedFactor { get; private set; }
    }
}
