using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// Base for effects that act while a target's animator keeps emitting an event. Apply looks up
    /// the target, asks the subclass for a listener, and wraps that listener in an instance whose
    /// Update reports the listener's state. When built, the listener attaches itself to the
    /// target's animator for its event and layer and subscribes to that layer's state-machine
    /// exits. Leaving the state or machine whose hash matches, or calling Abort, makes it inactive,
    /// which detaches and unsubscribes it. Each event received while it is active goes to
    /// Triggered.
    /// </summary>
    public abstract class AnimatorListeningEffectBase<T> : TargetEffectBase<T>
        where T : IRulesCarrier
    {
        /// <summary>
        /// The event, layer and state hash that subclasses hand to each listener they create.
        /// </summary>
        protected readonly AnimatorEventType m_EventType;
        protected readonly AnimationTaskManager.ELayer m_Layer;
        protected readonly AnimatorStateMachineStatic.HashValue m_AnimHash;

        protected class EffectInstance : EffectInstanceBase
        {
            readonly EventTypeListener m_Listener;

            public EffectInstance(IEffect _effect, EventTypeListener _listener)
                : base(_effect)
            {
                m_Listener = _listener;
            }

            /// <summary>
            /// Runs as long as the listener listens (until its animation state is left or it is aborted).
            /// </summary>
            public override bool Update()
            {
                return m_Listener.IsActive;
            }

            public override void Abort()
            {
                // Aborting the instance only deactivates the listener; the next Update then
                // returns false.
                m_Listener.Abort();
            }
        }

        protected abstract EventTypeListener CreateListener(T _entity, IBuffedStatsCollectionHandle _stats, IGameEntity _targetEntity);

        /// <summary>
        /// Starts listening to the animator event on the target's animation layer.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            IGameEntity targetEntity = EffectTargetHelper.GetTargetEntity<IGameEntity>(_entity, TargetEntityId);
            // Without a target the effect does nothing: CreateListener is not called and no
            // instance is returned.
            if (targetEntity == null)
            {
                return null;
            }
            return new EffectInstance(this, CreateListener(_entity, _stats, targetEntity));
        }

        protected abstract class EventTypeListener : IAnimatorEventListener, IDetachableAnimatorEventListener
        {
            private bool m_Active;
            private AnimatorEventType m_EventType;
            private AnimationTaskManager.ELayer m_Layer;
            private AnimatorStateMachineStatic.HashValue m_AnimHash;
            private IGameEntity m_TargetEntity;

            protected EventTypeListener(IGameEntity _targetEntity, AnimatorEventType _eventType, AnimationTaskManager.ELayer _layer, AnimatorStateMachineStatic.HashValue _animHash)
            {
                // TargetEntity, Layer and EventType must be assigned before IsActive, because the
                // IsActive setter reads them to attach the event.
                EventType = _eventType;
                Layer = _layer;
                AnimHash = _animHash;
                TargetEntity = _targetEntity;

                // Layer has just been assigned, so these subscriptions go to the state machine of
                // the same layer the event is attached on.
                _targetEntity.GameAnimator.AnimationTasks(Layer).AdvancedAnimationStateMachine.StateMachineExited += StateMachineOnStateMachineExited;
                _targetEntity.GameAnimator.AnimationTasks(Layer).AdvancedAnimationStateMachine.StateExited += StateMachineOnStateExited;

                // m_Active starts false, so this assignment takes the setter's attach branch.
                IsActive = true;
            }

            protected abstract void Triggered(AnimatorEvent _event);

            /// <summary>
            /// Once inactive, the listener reports false and skips Triggered; while active, every
            /// event is handled and reported true.
            /// </summary>
            public bool OnAnimatorEvent(AnimatorEvent _event)
            {
                if (!IsActive)
                {
                    return false;
                }
                Triggered(_event);
                return true;
            }

            /// <summary>
            /// True exactly when the listener is no longer active, meaning it may be dropped.
            /// </summary>
            public bool Detach()
            {
                return !IsActive;
            }

            #region event registration

            private void StateMachineOnStateExited(object sender, AnimatorStateMachine.StateEventArgs stateEventArgs)
            {
                // Exits from other states leave the listener running.
                if (stateEventArgs.StateHash == AnimHash)
                    Abort();
            }

            private void StateMachineOnStateMachineExited(object sender, AnimatorStateMachine.StateMachineEventArgs stateMachineEventArgs)
            {
                // Compares the machine hash with the same AnimHash used for state exits.
                if (stateMachineEventArgs.MachineHash == AnimHash)
                    Abort();
            }

            /// <summary>
            /// Calling this again does nothing, because the setter returns when the value is
            /// unchanged.
            /// </summary>
            public void Abort()
            {
                IsActive = false;
            }

            #endregion

            #region properties

            public bool IsActive
            {
                get { return m_Active; }
                private set
                {
                    // This guard makes attaching and detaching happen at most once each. Only the
                    // constructor sets true and only Abort sets false, so once inactive the
                    // listener stays inactive.
                    if (m_Active == value)
                        return;

                    if (value)
                    {
                        TargetEntity.GameAnimator.AttachEvent(EventType, Layer, this);
                    }
                    else
                    {
                        // Detaching the event and removing both exit handlers leaves the animator
                        // holding no reference to this listener.
                        TargetEntity.GameAnimator.DetachEvent(EventType, Layer, this);
                        TargetEntity.GameAnimator.AnimationTasks(Layer).AdvancedAnimationStateMachine.StateMachineExited -= StateMachineOnStateMachineExited;
                        TargetEntity.GameAnimator.AnimationTasks(Layer).AdvancedAnimationStateMachine.StateExited -= StateMachineOnStateExited;
                    }

                    m_Active = value;
                }
            }

            private AnimatorEventType EventType
            {
                get { return m_EventType; }
                set { m_EventType = value; }
            }

            private AnimationTaskManager.ELayer Layer
            {
                get { return m_Layer; }
                set { m_Layer = value; }
            }

            private AnimatorStateMachineStatic.HashValue AnimHash
            {
                get { return m_AnimHash; }
                set { m_AnimHash = value; }
            }

            private IGameEntity TargetEntity
            {
                get { return m_TargetEntity; }
                set { m_TargetEntity = value; }
            }

            #endregion
        }
    }
}
