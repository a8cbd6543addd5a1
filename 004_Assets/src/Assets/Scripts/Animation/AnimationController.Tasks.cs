using System;
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Animation
{
    public partial class AnimationController
    {
        private Character m_owner;
        private AnimatorStateMachine m_stateMachine;
        private AnimationGraph m_animationGraph;
        private AnimationTaskManager m_taskManager;
        private readonly Dictionary<AnimatorEventType, List<IAnimatorEventListener>>[] m_eventListeners = new Dictionary<AnimatorEventType, List<IAnimatorEventListener>>[Enum.GetValues(typeof(AnimationTaskManager.ELayer)).Length];

        /// <summary>
        /// The character this controller animates.
        /// </summary>
        public Character Owner
        {
            get { return m_owner; }
            set { m_owner = value; }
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

        private void Update()
        {
            if (m_taskManager != null)
            {
                m_taskManager.OnUpdate();
            }
            if (m_stateMachine != null)
            {
                m_stateMachine.Update();
            }
        }

        private void OnDestroy()
        {
            if (m_taskManager != null)
            {
                m_taskManager.Detach();
            }
        }
    }
}
