
/*
 * A generic play state whose end is driven by two pluggable triggers. Each AnimTrigger subclass
 * watches one animator state or state machine, by hash, for entry or exit, and raises Triggered
 * when that happens. OnEnter attaches the reset and finished handlers to the triggers and lets
 * each trigger subscribe to the state machine. Either trigger firing sets IsFinished. OnExit
 * detaches both handlers and, on a canceled exit, resets animator parameters from the saved
 * previous values. OnDispose makes each trigger remove its subscription.
 */
namespace Assets.Scripts.Animation.States
{
    using System;


    using UnityEngine;

    public class AnimationStatePlayGeneric : AnimationStateBase
    {
        /// <summary>
        /// Kept as fields so OnEnter and OnExit add and remove the same handler objects.
        /// </summary>
        private readonly System.Action     m_ResetHandler;
        private readonly System.Action     m_FinishedHandler;

        private readonly ParameterValues m_Parameters;
        /// <summary>
        /// The values ResetParameters restores on a canceled exit. A null value skips the reset.
        /// </summary>
        private readonly ParameterValues m_PrevParameters;

        private readonly AnimTrigger m_ResetTrigger;
	    private readonly AnimTrigger m_FinishedTrigger;

        private readonly string m_name;

        private int m_LoopCount;

        private AutoAnimationRotation m_AutoAnimationRotation;

	    //------------------------------------------------------------------------

	    public override void OnEnter()
        {
            // Each trigger gets its handler before it starts listening, so no firing can arrive
            // while no handler is attached.
            m_ResetTrigger.Triggered += m_ResetHandler;
            m_ResetTrigger.OnEnter( this );
            m_FinishedTrigger.Triggered += m_FinishedHandler;
            m_FinishedTrigger.OnEnter( this );
        }

        public override void OnExit( bool _isCanceled )
        {
            // Only a canceled exit resets the parameters. A normal exit leaves the animator
            // parameters as they are.
            if (_isCanceled)
            {
                ResetParameters();
            }
            // Removing both the handler and the trigger's own subscription on every exit means a
            // later enter starts with one subscription each, not two.
            m_ResetTrigger.Triggered -= m_ResetHandler;
            m_ResetTrigger.OnExit( this );
            m_FinishedTrigger.Triggered -= m_FinishedHandler;
            m_FinishedTrigger.OnExit( this );
        }

        public override void OnDispose()
        {
            // Dispose on each trigger calls that trigger's OnExit, so it removes the same
            // subscription OnExit does.
            m_ResetTrigger.Dispose( this );
            m_FinishedTrigger.Dispose( this );
        }

        public AutoAnimationRotation AutoAnimationRotation
        {
            private set { m_AutoAnimationRotation = value; }
            get { return m_AutoAnimationRotation; }
        }

        /// <summary>
        /// The reset and finished triggers end the state the same way, by setting IsFinished.
        /// </summary>
        private void OnResetTriggered()
        {
            IsFinished = true;
        }

        private void OnFinishedTriggered()
        {
            IsFinished = true;
        }

        private void ResetParameters()
        {
            // With no animator there is nothing to reset.
            Animator animator = AnimationController.AnimatorController.Animator;
            if (animator == null)
            {
                return;
            }

            if (m_PrevParameters != null)
            {
                AnimationController.StateMachine.ResetParameters( animator, m_PrevParameters, null );
            }
        }

        /// <summary>
        /// Base for the triggers. A subclass subscribes in OnEnter, unsubscribes in OnExit and
        /// calls FireTriggered from its handler. Triggered is the public face of the private event.
        /// </summary>
        public abstract class AnimTrigger
        {
            public abstract void OnEnter(AnimationStatePlayGeneric _state);
            public abstract void OnExit(AnimationStatePlayGeneric _state);
            public abstract void Dispose(AnimationStatePlayGeneric _state);

            public event System.Action Triggered
            {
                add { m_Triggered += value; }
                remove { m_Triggered -= value; }
            }

            private event System.Action m_Triggered;

            protected void FireTriggered()
            {
                // Firing with no subscribers does nothing.
                if (m_Triggered != null)
                {
                    m_Triggered();
                }
            }
        }

        /// <summary>
        /// Fires when the state machine with the given hash is entered.
        /// </summary>
        public class StateMachineEnteredTrigger : AnimTrigger
        {
            private readonly System.EventHandler<AnimatorStateMachine.StateMachineEventArgs> m_Handler;
            private readonly AnimatorStateMachineStatic.HashValue m_StateMachineHash;

            public StateMachineEnteredTrigger(AnimatorStateMachineStatic.HashValue _stateMachineHash)
            {
                // The handler delegate is built once, so the add in OnEnter and the remove in
                // OnExit pass the same instance.
                m_Handler = OnStateMachineEntered;
                m_StateMachineHash = _stateMachineHash;
            }

            public override void OnEnter(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.AddOnEnter( m_StateMachineHash, m_Handler );
            }

            private void OnStateMachineEntered( object sender, AnimatorStateMachine.StateMachineEventArgs e )
            {
                FireTriggered();
            }

            public override void OnExit(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.RemoveOnEnter( m_StateMachineHash, m_Handler );
            }

            /// <summary>
            /// Disposing is the same as exiting: the subscription is removed.
            /// </summary>
            public override void Dispose(AnimationStatePlayGeneric _state)
            {
                OnExit(_state);
            }
        }

        /// <summary>
        /// Same as StateMachineEnteredTrigger, but it listens for exit from the state machine.
        /// </summary>
        public class StateMachineExitedTrigger : AnimTrigger
        {
            private readonly System.EventHandler<AnimatorStateMachine.StateMachineEventArgs> m_Handler;
            private readonly AnimatorStateMachineStatic.HashValue m_StateMachineHash;

            public StateMachineExitedTrigger(AnimatorStateMachineStatic.HashValue _stateMachineHash)
            {
                m_Handler = OnStateMachineExited;
                m_StateMachineHash = _stateMachineHash;
            }

            public override void OnEnter(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.AddOnExit( m_StateMachineHash, m_Handler );
            }

            private void OnStateMachineExited( object sender, AnimatorStateMachine.StateMachineEventArgs e )
            {
                FireTriggered();
            }

            public override void OnExit(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.RemoveOnExit( m_StateMachineHash, m_Handler );
            }

            public override void Dispose(AnimationStatePlayGeneric _state)
            {
                OnExit(_state);
            }
        }

        /// <summary>
        /// Fires on entry into a single animator state rather than a state machine, using
        /// StateEventArgs.
        /// </summary>
        public class StateEnteredTrigger : AnimTrigger
        {
            private readonly System.EventHandler<AnimatorStateMachine.StateEventArgs> m_Handler;
            private readonly AnimatorStateMachineStatic.HashValue m_StateHash;

            public StateEnteredTrigger(AnimatorStateMachineStatic.HashValue _stateHash)
            {
                m_Handler = OnStateEntered;
                m_StateHash = _stateHash;
            }

            public override void OnEnter(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.AddOnEnter( m_StateHash, m_Handler );
            }

            private void OnStateEntered( object sender, AnimatorStateMachine.StateEventArgs e )
            {
                FireTriggered();
            }

            public override void OnExit(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.RemoveOnEnter( m_StateHash, m_Handler );
            }

            public override void Dispose(AnimationStatePlayGeneric _state)
            {
                OnExit(_state);
            }
        }

        /// <summary>
        /// Fires on exit from a single animator state with the given hash.
        /// </summary>
        public class StateExitedTrigger : AnimTrigger
        {
            private readonly System.EventHandler<AnimatorStateMachine.StateEventArgs> m_Handler;
            private readonly AnimatorStateMachineStatic.HashValue m_StateHash;

            public StateExitedTrigger(AnimatorStateMachineStatic.HashValue _stateHash)
            {
                m_Handler = OnStateExited;
                m_StateHash = _stateHash;
            }

            public override void OnEnter(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.AddOnExit( m_StateHash, m_Handler );
            }

            private void OnStateExited( object sender, AnimatorStateMachine.StateEventArgs e )
            {
                FireTriggered();
            }

            public override void OnExit(AnimationStatePlayGeneric _state)
            {
                _state.AnimationController.StateMachine.RemoveOnExit( m_StateHash, m_Handler );
            }

            public override void Dispose(AnimationStatePlayGeneric _state)
            {
                OnExit(_state);
            }
        }
    }
}
