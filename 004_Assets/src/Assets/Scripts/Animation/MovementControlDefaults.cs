namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The default speeds of a character's movement, which the animation states go back to.
    /// </summary>
    public class MovementControlDefaults
    {
        private float m_moveVelocity = 1.5f;
        private float m_angularSpeed = 360f;
        private float m_speedStep = 0.5f;
        private float m_angularSpeedStep = 180f;
        private float m_facingDamping;

        /// <summary>
        /// Walking speed in m/s.
        /// </summary>
        public float MoveVelocity
        {
            get { return m_moveVelocity; }
            set { m_moveVelocity = value; }
        }

        /// <summary>
        /// Turning speed in degrees/s.
        /// </summary>
        public float AngularSpeed
        {
            get { return m_angularSpeed; }
            set { m_angularSpeed = value; }
        }

        /// <summary>
        /// Speed of a single step, in m/s.
        /// </summary>
        public float SpeedStep
        {
            get { return m_speedStep; }
            set { m_speedStep = value; }
        }

        /// <summary>
        /// Turning speed of a single step, in degrees/s.
        /// </summary>
        public float AngularSpeedStep
        {
            get { return m_angularSpeedStep; }
            set { m_angularSpeedStep = value; }
        }

        /// <summary>
        /// Damping of the turn towards the facing direction; 0 turns at once.
        /// </summary>
        public float FacingDamping
        {
            get { return m_facingDamping; }
            set { m_facingDamping = value; }
        }
    }
}
