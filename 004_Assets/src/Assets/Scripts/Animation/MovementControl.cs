using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// How the character moves while an animation state runs: its speeds, whether the navigation still turns
    /// and moves it, and what it moves to.
    /// </summary>
    public class MovementControl
    {
        private float m_speed;
        private float m_angularSpeed;
        private bool m_updateRotation = true;
        private bool m_updateTranslation = true;
        private Entity m_targetObject;
        private OffMeshLinkEntity m_offMeshLink;
        private AnimationRequest m_animationRequest;
        private MovementStateBase m_movementState = new MovementStateBase();
        private bool m_userAllowedCrouching;
        private readonly BasePose m_basePose = new BasePose();

        /// <summary>
        /// Speed in m/s.
        /// </summary>
        public float Speed
        {
            get { return m_speed; }
            set { m_speed = value; }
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
        /// True when the navigation turns the character.
        /// </summary>
        public bool UpdateRotation
        {
            get { return m_updateRotation; }
            set { m_updateRotation = value; }
        }

        /// <summary>
        /// True when the navigation moves the character.
        /// </summary>
        public bool UpdateTranslation
        {
            get { return m_updateTranslation; }
            set { m_updateTranslation = value; }
        }

        /// <summary>
        /// The object the character moves to and interacts with (a bench, a chest...).
        /// </summary>
        public Entity TargetObject
        {
            get { return m_targetObject; }
            set { m_targetObject = value; }
        }

        /// <summary>
        /// The off-mesh link the character is on.
        /// </summary>
        public OffMeshLinkEntity OffMeshLink
        {
            get { return m_offMeshLink; }
            set { m_offMeshLink = value; }
        }

        /// <summary>
        /// The animation requested at the target object, null when none is.
        /// </summary>
        public AnimationRequest AnimationRequest
        {
            get { return m_animationRequest; }
            set { m_animationRequest = value; }
        }

        /// <summary>
        /// The state the movement is in.
        /// </summary>
        public MovementStateBase MovementState
        {
            get { return m_movementState; }
            set { m_movementState = value; }
        }

        /// <summary>
        /// True when the user lets the character crouch.
        /// </summary>
        public bool UserAllowedCrouching
        {
            get { return m_userAllowedCrouching; }
            set { m_userAllowedCrouching = value; }
        }

        /// <summary>
        /// The base pose the character moves in.
        /// </summary>
        public BasePose BasePose
        {
            get { return m_basePose; }
        }

        /// <summary>
        /// Sets the base pose the character takes next.
        /// </summary>
        public void SetNextBasePoseType(BasePoseType _basePoseType)
        {
            m_basePose.NextType = _basePoseType;
        }
    }
}
