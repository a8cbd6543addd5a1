using System;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Animation
{
    public partial class AnimationController
    {
        private Character m_owner;
        private AnimatorStateMachine m_stateMachine;
        private AnimationGraph m_animationGraph;
        private readonly MovementControl m_movementControl = new MovementControl();
        private readonly MovementControlDefaults m_movementControlDefaults = new MovementControlDefaults();
        private RootMotionRequest m_rootMotionRequest;
        private RunControl m_runControl;
        private CharacterMovement m_movement;
        private CharacterMotor m_motor;
        private readonly AnimatedCharacter m_character = new AnimatedCharacter();
        private readonly CharacterColliders m_colliders = new CharacterColliders();
        private AnimationTaskManager m_taskManager;
        private readonly Dictionary<AnimatorEventType, List<IAnimatorEventListener>>[] m_eventListeners = new Dictionary<AnimatorEventType, List<IAnimatorEventListener>>[Enum.GetValues(typeof(AnimationTaskManager.ELayer)).Length];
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
        /// The character this controller animates.
        /// </summary>
        public Character Owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        /// <summary>
        /// The component that drives the Animator: this controller.
        /// </summary>
        public AnimationController AnimatorController
        {
            get { return this; }
        }

        /// <summary>
        /// Follows the Animator's states and raises their enter and exit events.
        /// </summary>
        public AnimatorStateMachine StateMachine
        {
            get
            {
                if (m_stateMachine == null)
                {
                    m_stateMachine = new AnimatorStateMachine(Animator);
                }
                return m_stateMachine;
            }
        }

        /// <summary>
        /// The animation graph of the character: the state machine the tasks enter their states in.
        /// </summary>
        public AnimationGraph AnimationGraph
        {
            get
            {
                if (m_animationGraph == null)
                {
                    m_animationGraph = new AnimationGraph(StateMachine);
                }
                return m_animationGraph;
            }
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

        /// <summary>
        /// The animation tasks that run on the given layer of this controller.
        /// </summary>
        public AnimationTaskManager AnimationTasks(AnimationTaskManager.ELayer _layer)
        {
            if (m_taskManager == null)
            {
                m_taskManager = new AnimationTaskManager(this);
            }
            return m_taskManager;
        }

        /// <summary>
        /// Adds a listener of the animator events of the given type on the given layer.
        /// </summary>
        public void AttachEvent(AnimatorEventType _eventType, AnimationTaskManager.ELayer _layer, IAnimatorEventListener _listener)
        {
            Dictionary<AnimatorEventType, List<IAnimatorEventListener>> listeners = m_eventListeners[(int)_layer];
            if (listeners == null)
            {
                listeners = new Dictionary<AnimatorEventType, List<IAnimatorEventListener>>();
                m_eventListeners[(int)_layer] = listeners;
            }
            List<IAnimatorEventListener> list;
            if (!listeners.TryGetValue(_eventType, out list))
            {
                list = new List<IAnimatorEventListener>();
                listeners[_eventType] = list;
            }
            if (!list.Contains(_listener))
            {
                list.Add(_listener);
            }
        }

        /// <summary>
        /// Removes a listener added with <see cref="AttachEvent"/>.
        /// </summary>
        public void DetachEvent(AnimatorEventType _eventType, AnimationTaskManager.ELayer _layer, IAnimatorEventListener _listener)
        {
            Dictionary<AnimatorEventType, List<IAnimatorEventListener>> listeners = m_eventListeners[(int)_layer];
            List<IAnimatorEventListener> list;
            if (listeners != null && listeners.TryGetValue(_eventType, out list))
            {
                list.Remove(_listener);
            }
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

        private void Update()
        {
            if (m_stateMachine != null)
            {
                m_stateMachine.Update();
            }
        }
    }
}
