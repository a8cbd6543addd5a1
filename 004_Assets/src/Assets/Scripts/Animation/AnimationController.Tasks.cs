using System;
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
        private bool m_isParcourActive;
        private bool m_isParcourIntroStarted;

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

        private void Update()
        {
            if (m_stateMachine != null)
            {
                m_stateMachine.Update();
            }
        }
    }
}
