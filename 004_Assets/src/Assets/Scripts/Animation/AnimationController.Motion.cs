using System;
using System.Collections.Generic;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.Animation
{
    public partial class AnimationController
    {
        private readonly MovementControl m_movementControl = new MovementControl();
        private readonly MovementControlDefaults m_movementControlDefaults = new MovementControlDefaults();
        private RootMotionRequest m_rootMotionRequest;
        private RunControl m_runControl;
        private CharacterMovement m_movement;
        private CharacterMotor m_motor;
        private readonly AnimatedCharacter m_character = new AnimatedCharacter();
        private readonly CharacterColliders m_colliders = new CharacterColliders();
        private bool m_isParcourActive;
        private bool m_isParcourIntroStarted;
        private readonly Dictionary<EMovementSpeed, float> m_defaultMovementSpeeds = new Dictionary<EMovementSpeed, float>();

        /// <summary>
        /// Raised when a parkour animation starts with its intro.
        /// </summary>
        public event Action<AnimationController> ParcourIntroStarted;

        /// <summary>
        /// Raised when a parkour animation goes on from the parkour the character is in.
        /// </summary>
        public event Action<AnimationController> ParcourIsActive;

        /// <summary>
        /// The component that drives the Animator: this controller.
        /// </summary>
        public AnimationController AnimatorController
        {
            get { return this; }
        }

        /// <summary>
        /// The movement the animation states drive or leave to the navigation.
        /// </summary>
        public MovementControl MovementControl
        {
            get { return m_movementControl; }
        }

        public MovementControlDefaults MovementControlDefaults
        {
            get { return m_movementControlDefaults; }
        }

        public RootMotionRequest RootMotionRequest
        {
            get
            {
                if (m_rootMotionRequest == null)
                {
                    m_rootMotionRequest = new RootMotionRequest(this);
                }
                return m_rootMotionRequest;
            }
        }

        public RunControl RunControl
        {
            get
            {
                if (m_runControl == null)
                {
                    m_runControl = new RunControl(this);
                }
                return m_runControl;
            }
        }

        /// <summary>
        /// The movement frame of the character: position, up direction and orientation.
        /// </summary>
        public CharacterMovement Movement
        {
            get
            {
                if (m_movement == null)
                {
                    m_movement = new CharacterMovement(transform);
                }
                return m_movement;
            }
        }

        /// <summary>
        /// Sets the IK goals of the character's limbs.
        /// </summary>
        public CharacterMotor Motor
        {
            get
            {
                if (m_motor == null)
                {
                    m_motor = new CharacterMotor(Animator);
                }
                return m_motor;
            }
        }

        /// <summary>
        /// The body of the character as the animation sees it.
        /// </summary>
        public AnimatedCharacter character
        {
            get { return m_character; }
        }

        /// <summary>
        /// The animated colliders of the character.
        /// </summary>
        public CharacterColliders Collider
        {
            get { return m_colliders; }
        }

        public bool IsParcourActive
        {
            get { return m_isParcourActive; }
        }

        public bool IsParcourIntroStarted
        {
            get { return m_isParcourIntroStarted; }
        }

        /// <summary>
        /// The name of an animation of this controller's configuration ("Config.Animation").
        /// </summary>
        public string GetFullAnimationName(Tunable _animationName)
        {
            string name = _animationName;
            if (string.IsNullOrEmpty(ConfigName))
            {
                return name;
            }
            return ConfigName + "." + name;
        }

        public void FireParcourIntroStarted()
        {
            m_isParcourIntroStarted = true;
            if (ParcourIntroStarted != null)
            {
                ParcourIntroStarted(this);
            }
        }

        public void FireParcourIsActive()
        {
            m_isParcourIntroStarted = false;
            m_isParcourActive = true;
            if (ParcourIsActive != null)
            {
                ParcourIsActive(this);
            }
        }

        /// <summary>
        /// The length, in seconds, of the animation clip named after the id in the Animator's controller; 0 when it
        /// has none.
        /// </summary>
        public float GetAnimationLength(EAnimationID _animationId)
        {
            if (Animator == null || Animator.runtimeAnimatorController == null)
            {
                return 0f;
            }
            string name = _animationId.ToString();
            foreach (AnimationClip clip in Animator.runtimeAnimatorController.animationClips)
            {
                if (clip != null && clip.name == name)
                {
                    return clip.length;
                }
            }
            return 0f;
        }

        /// <summary>
        /// Sets the distance per second the character covers at the given movement speed.
        /// </summary>
        public void SetDefaultMovementSpeed(EMovementSpeed _movementSpeed, float _distancePerSecond)
        {
            m_defaultMovementSpeeds[_movementSpeed] = _distancePerSecond;
        }

        /// <summary>
        /// The distance per second the character covers at the given movement speed; 0 when none was set.
        /// </summary>
        public float GetDefaultMovementSpeed(EMovementSpeed _movementSpeed)
        {
            float distancePerSecond;
            return m_defaultMovementSpeeds.TryGetValue(_movementSpeed, out distancePerSecond) ? distancePerSecond : 0f;
        }
    }
}
