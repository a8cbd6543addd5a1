/*
 * Base for every combat behaviour a participant can run. BehaviourType tells the concrete kinds
 * apart. Start, Update and End, together with the animator callbacks for transitions, states,
 * sub-machines and combo, hit, dodge, parry and reaction events, are virtual hooks with empty
 * default bodies, so a subclass overrides only the ones it needs. The participant and the
 * animation, animator data, combat controller, animator and nav mesh agent references are passed
 * in through write-only setters and kept in private fields. Run and Strafe are protected helpers
 * for subclasses.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public abstract class CombatBehaviour
    {
        private CombatParticipant m_participant;
        private AnimationController m_animationController;
        private AnimatorDataController m_animatorDataController;
        private CombatController m_combatController;
        private Animator m_animator;
        private NavMeshAgent m_agent;

        /// <summary>
        /// Each subclass returns a fixed type, as AttackBehaviour returns Attack.
        /// </summary>
        public abstract ECombatBehaviourType BehaviourType { get; }

        public CombatParticipant Participant
        {
            set { m_participant = value; }
        }

        public AnimationController AnimationController
        {
            set { m_animationController = value; }
        }

        public AnimatorDataController AnimatorDataController
        {
            set { m_animatorDataController = value; }
        }

        public CombatController CombatController
        {
            set { m_combatController = value; }
        }

        public Animator Animator
        {
            set { m_animator = value; }
        }

        public NavMeshAgent Agent
        {
            set { m_agent = value; }
        }

        /// <summary>
        /// Chains to the participant constructor with null, so the participant stays unset until
        /// the Participant setter is used.
        /// </summary>
        protected CombatBehaviour() : this(null)
        {
        }

        protected CombatBehaviour(CombatParticipant participant)
        {
            m_participant = participant;
        }

        public virtual void End()
        {
        }

        public virtual void Start(params object[] _params)
        {
        }

        public virtual void Update()
        {
        }

        public virtual void OnAnimatorTransitionStarted(object _sender,
            AnimatorStateMachine.TransitionEventArgs _transition)
        {
        }

        public virtual void OnAnimatorStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _state)
        {
        }

        public virtual void OnAnimatorStateMachineEntered(object _sender, AnimatorStateMachine.StateMachineEventArgs _machine)
        {
        }

        public virtual void OnComboEvent(AnimatorEvent _event)
        {
        }

        public virtual void OnHitEvent(AnimatorEvent _event)
        {
        }

        public virtual void OnDodgeEvent(AnimatorEvent _event)
        {
        }

        public virtual void OnParryEvent(AnimatorEvent _event)
        {
        }

        public virtual void OnReactionStartEvent(AnimatorEvent _event)
        {
        }

        protected void Run()
        {
        }

        protected void Strafe()
        {
        }
    }
}
