/*
 * Watches a Unity Animator and turns its per-layer state and transition changes into .NET events.
 * Update reads each layer's current state and transition, compares their full path hashes with the
 * snapshots kept from the previous call, and on a change raises exit, change and enter events,
 * both on this object and through per-state StateMachineInstance objects looked up by hash in
 * m_Instances. State, parent state machine and transition objects come from the
 * AnimatorStateMachineStatic fetched for the animator. Reset clears the snapshots, so the next
 * Update reports every layer's state as newly entered. EnterStateMachine plays a state's animation
 * by cross-fading, and GotoFreeState moves layers out of a given state and then calls Update at
 * once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimatorStateMachine
{
    /// <summary>
    /// Last AnimatorStateInfo seen per layer, indexed by layer; its length of 10 caps how many
    /// layers Update and GotoFreeState look at, so layers 10 and up are never tracked.
    /// </summary>
    private AnimatorStateInfo[] m_LastCurrentStateInfo;
    /// <summary>
    /// Last transition info seen per layer, with the same size and indexing as the state snapshot.
    /// </summary>
    private AnimatorTransitionInfo[] m_LastTransitionInfo;
    private Animator m_Animator;
    private AnimatorStateMachineStatic m_AnimatorStateMachineStatic;
    /// <summary>
    /// These five event-argument objects are created once and refilled for every event, so a
    /// handler that keeps one sees it overwritten by the next event; copy the values it needs.
    /// </summary>
    private AnimatorStateMachine.StateMachineEventArgs m_StateMachineEventArgs;
    private AnimatorStateMachine.StateMachineChangeEventArgs m_StateMachineChangeEventArgs;
    private AnimatorStateMachine.StateChangeEventArgs m_StateChangeEventArgs;
    private AnimatorStateMachine.StateEventArgs m_StateEventArgs;
    private AnimatorStateMachine.TransitionEventArgs m_TransitionEventArgs;
    /// <summary>
    /// Private static and never assigned in this class, so it holds the default
    /// AnimatorTransitionInfo, whose fullPathHash is 0; Reset uses it as the empty transition
    /// snapshot.
    /// </summary>
    private static AnimatorTransitionInfo s_EmptyTransitionInfo;
    private static AnimatorStateMachineStatic.StateMachineRoute s_route = null;

    /// <summary>
    /// Handler holders per state hash, created on first use by GetInstance and never removed, not
    /// even by the Remove calls.
    /// </summary>
    private readonly Dictionary<int, AnimatorStateMachine.StateMachineInstance> m_Instances = new Dictionary<int, AnimatorStateMachine.StateMachineInstance>();
    private readonly AnimatorStateMachine.StateCallbacks m_Callbacks = new AnimatorStateMachine.StateCallbacks();
    /// <summary>
    /// Last state passed to EnterStateMachine, compared by reference to skip a repeated enter;
    /// Reset clears it.
    /// </summary>
    private AnimationStateBase m_EnteredState;
    /// <summary>
    /// Time.time at construction or at the last Reset, the origin of CurrentTimeSec.
    /// </summary>
    private double m_StartTimeSec;

    public AnimatorStateMachine(Animator _animator)
    {
        this.m_Animator = _animator;
        // Fetched from AnimatorHelper for this animator; when it is null, Name falls back to the
        // animator's name, FindState and the transition lookup give null, and ResetParameters
        // without values does nothing.
        this.m_AnimatorStateMachineStatic = AnimatorHelper.Instance.GetOrCreate(_animator);
        // Both arrays must exist before Reset runs, since Reset loops over them.
        this.m_LastCurrentStateInfo = new AnimatorStateInfo[10];
        this.m_LastTransitionInfo = new AnimatorTransitionInfo[10];
        this.Reset();
        this.m_StateMachineChangeEventArgs = new AnimatorStateMachine.StateMachineChangeEventArgs();
        this.m_StateChangeEventArgs = new AnimatorStateMachine.StateChangeEventArgs();
        this.m_StateMachineEventArgs = new AnimatorStateMachine.StateMachineEventArgs();
        this.m_StateEventArgs = new AnimatorStateMachine.StateEventArgs();
        this.m_TransitionEventArgs = new AnimatorStateMachine.TransitionEventArgs();
    }

    /// <summary>
    /// Raised by Update for every state change on any tracked layer; handlers for one particular
    /// state go through AddOnEnter and AddOnExit instead.
    /// </summary>
    public event EventHandler<AnimatorStateMachine.StateChangeEventArgs> StateChanged;

    public event EventHandler<AnimatorStateMachine.StateEventArgs> StateEntered;

    public event EventHandler<AnimatorStateMachine.StateEventArgs> StateExited;

    public event EventHandler<AnimatorStateMachine.StateMachineChangeEventArgs> StateMachineChanged;

    public event EventHandler<AnimatorStateMachine.StateMachineEventArgs> StateMachineEntered;

    public event EventHandler<AnimatorStateMachine.StateMachineEventArgs> StateMachineExited;

    public event EventHandler<AnimatorStateMachine.TransitionEventArgs> TransitionStarted;

    /// <summary>
    /// The name of the animator controller this machine follows.
    /// </summary>
    public string Name
    {
        get
        {
            // The controller name wins when present; otherwise the animator object's name; with no
            // animator either, the empty string.
            if (m_AnimatorStateMachineStatic != null && !string.IsNullOrEmpty(m_AnimatorStateMachineStatic.ControllerName))
            {
                return m_AnimatorStateMachineStatic.ControllerName;
            }
            return m_Animator != null ? m_Animator.name : string.Empty;
        }
    }

    public Animator Animator
    {
        get { return m_Animator; }
    }

    /// <summary>
    /// Seconds since the machine was created or last reset.
    /// </summary>
    public double CurrentTimeSec
    {
        // Example: created or reset at Time.time 12.5 and read at 15.0 gives 2.5. Time.time is
        // scaled game time, so slowing or pausing the game slows this value too.
        get { return Time.time - m_StartTimeSec; }
    }

    public AnimatorStateMachine.StateCallbacks Callbacks
    {
        get { return m_Callbacks; }
    }

    /// <summary>
    /// Plays the animation of the given state. Returns true when the state was already entered (nothing to do),
    /// false when it was entered now and its task has to run its enter logic.
    /// </summary>
    public bool EnterStateMachine(AnimationStateBase _state, bool _force)
    {
        // Returns true without touching the animator only when not forced, the same state object
        // is passed again and it hasn't finished; a finished or different state, or _force, falls
        // through and plays it again.
        if (!_force && m_EnteredState == _state && !_state.IsFinished)
        {
            return true;
        }
        // Recorded before playing, so even a state with no animation name counts as entered, and a
        // repeat call for it returns true.
        m_EnteredState = _state;
        // A tunable name takes precedence over the fixed AnimName when the state says it is
        // tunable.
        string animName = _state.IsAnimNameTunable ? (string)_state.TunableAnimName : _state.AnimName;
        if (m_Animator != null && !string.IsNullOrEmpty(animName))
        {
            // Blends into the named state on layer 0 only; CrossFade takes a normalized duration,
            // so 0.1 is a tenth of the source state's length.
            m_Animator.CrossFade(animName, 0.1f, 0);
        }
        return false;
    }

    public void AddOnEnter(int _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        // The instance raises these handlers from FireEntered with itself as sender; OnStateChange
        // finds it by the entered state's fullPathHash, so _hash must be that full path hash for
        // the handler to run.
        GetInstance(_hash).StateEntered += _handler;
    }

    public void AddOnEnter(int _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        // This overload goes to a separate event that FireEntered raises right after the state
        // handlers, with MachineHash set to _hash rather than to the parent machine's hash.
        GetInstance(_hash).StateMachineEntered += _handler;
    }

    public void AddOnExit(int _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        GetInstance(_hash).StateExited += _handler;
    }

    public void AddOnExit(int _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        GetInstance(_hash).StateMachineExited += _handler;
    }

    /// <summary>
    /// Removal also goes through GetInstance, so removing from a hash never used creates an empty
    /// instance; removing a handler that isn't attached leaves the event unchanged.
    /// </summary>
    public void RemoveOnEnter(int _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        GetInstance(_hash).StateEntered -= _handler;
    }

    public void RemoveOnEnter(int _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        GetInstance(_hash).StateMachineEntered -= _handler;
    }

    public void RemoveOnExit(int _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        GetInstance(_hash).StateExited -= _handler;
    }

    public void RemoveOnExit(int _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        GetInstance(_hash).StateMachineExited -= _handler;
    }

    /// <summary>
    /// These HashValue overloads forward only NameHash, so they reach the same instance that Update
    /// fires only when that NameHash equals the state's fullPathHash.
    /// </summary>
    public void AddOnEnter(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        AddOnEnter(_hash.NameHash, _handler);
    }

    public void AddOnEnter(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        AddOnEnter(_hash.NameHash, _handler);
    }

    public void AddOnExit(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        AddOnExit(_hash.NameHash, _handler);
    }

    public void AddOnExit(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        AddOnExit(_hash.NameHash, _handler);
    }

    public void RemoveOnEnter(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        RemoveOnEnter(_hash.NameHash, _handler);
    }

    public void RemoveOnEnter(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        RemoveOnEnter(_hash.NameHash, _handler);
    }

    public void RemoveOnExit(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateEventArgs> _handler)
    {
        RemoveOnExit(_hash.NameHash, _handler);
    }

    public void RemoveOnExit(AnimatorStateMachineStatic.HashValue _hash, EventHandler<AnimatorStateMachine.StateMachineEventArgs> _handler)
    {
        RemoveOnExit(_hash.NameHash, _handler);
    }

    /// <summary>
    /// Leaves the given state on every layer that is in it: the layer goes back to its default (free) state.
    /// </summary>
    public void GotoFreeState(int _hash, bool _immediate)
    {
        if (m_Animator == null)
        {
            return;
        }
        // Checks at most min(layerCount, 10) layers, like Update, and acts on every layer whose
        // current state is _hash, so several layers can be moved in one call.
        for (int layer = 0; layer < m_Animator.layerCount && layer < m_LastCurrentStateInfo.Length; ++layer)
        {
            if (m_Animator.GetCurrentAnimatorStateInfo(layer).fullPathHash != _hash)
            {
                continue;
            }
            // Immediate jumps with Play at normalized time 0 and no blend; otherwise a CrossFade
            // with normalized duration 0.1 on that layer.
            if (_immediate)
            {
                m_Animator.Play(0, layer, 0f);
            }
            else
            {
                m_Animator.CrossFade(0, 0.1f, layer);
            }
        }
        // Update runs right away, so any state change the animator already reports raises its exit
        // and enter events in this call instead of on the next Update.
        Update();
    }

    /// <summary>
    /// Sets the animator's parameters back to the given values (or to the controller's defaults when none are given).
    /// </summary>
    public void ResetParameters(Animator _animator, ParameterValues _values, ParameterValues _except)
    {
        // Explicit values take over completely: the controller defaults are not applied at all in
        // that case.
        if (_values != null)
        {
            _values.Apply(_animator, _except);
            return;
        }
        // Without static data or its default parameters, nothing is reset.
        if (m_AnimatorStateMachineStatic == null || m_AnimatorStateMachineStatic.DefaultParameters == null)
        {
            return;
        }
        foreach (AnimatorStateMachineStatic.Parameter parameter in m_AnimatorStateMachineStatic.DefaultParameters.Values)
        {
            // Parameters listed in _except keep their current value, matched by NameHash.
            if (_except != null && _except.Contains(parameter.NameHash))
            {
                continue;
            }
            // Only Bool, Float and Integer are written and any other Type value is skipped; the
            // values go to the _animator argument, which need not be this machine's m_Animator.
            switch (parameter.Type)
            {
                case AnimatorStateMachineStatic.Parameter.EType.Bool:
                    _animator.SetBool(parameter.NameHash, parameter.ValueBool);
                    break;
                case AnimatorStateMachineStatic.Parameter.EType.Float:
                    _animator.SetFloat(parameter.NameHash, parameter.ValueFloat);
                    break;
                case AnimatorStateMachineStatic.Parameter.EType.Integer:
                    _animator.SetInteger(parameter.NameHash, parameter.ValueInteger);
                    break;
            }
        }
    }

    /// <summary>
    /// Compares the animator's current states with the last ones seen and raises the events of the changes.
    /// </summary>
    public void Update()
    {
        if (m_Animator == null)
        {
            return;
        }
        // Layers beyond the 10 entries of the snapshot arrays are ignored.
        int layerCount = Math.Min(m_Animator.layerCount, m_LastCurrentStateInfo.Length);
        for (int layer = 0; layer < layerCount; ++layer)
        {
            AnimatorStateInfo current = m_Animator.GetCurrentAnimatorStateInfo(layer);
            AnimatorStateInfo previous = m_LastCurrentStateInfo[layer];
            // Only the full path hash is compared, so looping within one state raises no events.
            // Example: after Reset the snapshot hash is 0 and the animator is in a state with hash
            // H; the hashes differ, OnStateChange runs with previous hash 0, and only enter events
            // fire.
            if (current.fullPathHash != previous.fullPathHash)
            {
                // The snapshot is stored before the events fire, so a handler that calls Update
                // again (for example through GotoFreeState) sees no change on this layer and
                // doesn't raise the same events twice.
                m_LastCurrentStateInfo[layer] = current;
                OnStateChange(layer, previous, current);
            }
            else
            {
                // Refreshed even without a change, so the exit event later carries the latest
                // normalizedTime for LoopCount.
                m_LastCurrentStateInfo[layer] = current;
            }
            AnimatorTransitionInfo transition = m_Animator.GetAnimatorTransitionInfo(layer);
            // A transition start is detected the same way, by a change of its fullPathHash; a
            // transition ending (hash back to 0) also counts as a change, but OnTransitionChange
            // ignores it.
            if (transition.fullPathHash != m_LastTransitionInfo[layer].fullPathHash)
            {
                AnimatorTransitionInfo previousTransition = m_LastTransitionInfo[layer];
                m_LastTransitionInfo[layer] = transition;
                OnTransitionChange(layer, previousTransition, transition);
            }
        }
    }

    public void Reset()
    {
        // An empty snapshot on every layer makes the next Update report each layer's current state
        // as entered, with no exit events; registered handlers and instances survive a Reset.
        for (int layer = 0; layer < m_LastCurrentStateInfo.Length; ++layer)
        {
            m_LastCurrentStateInfo[layer] = new AnimatorStateInfo();
            m_LastTransitionInfo[layer] = s_EmptyTransitionInfo;
        }
        // Clearing this makes the next EnterStateMachine play its state even when it is the same
        // object as before.
        m_EnteredState = null;
        m_StartTimeSec = Time.time;
    }

    private AnimatorStateMachine.StateMachineInstance GetInstance(int _hash)
    {
        AnimatorStateMachine.StateMachineInstance instance;
        // Created lazily, so handlers can be registered for any hash before the animator ever
        // reaches that state.
        if (!m_Instances.TryGetValue(_hash, out instance))
        {
            instance = new AnimatorStateMachine.StateMachineInstance(this, _hash);
            m_Instances[_hash] = instance;
        }
        return instance;
    }

    private AnimatorStateMachineStatic.State FindState(int _hash)
    {
        // Returns null when there is no static data or the hash is unknown; events are still
        // raised then, with a null State.
        if (m_AnimatorStateMachineStatic == null || m_AnimatorStateMachineStatic.States == null)
        {
            return null;
        }
        AnimatorStateMachineStatic.State state;
        return m_AnimatorStateMachineStatic.States.TryGetValue(_hash, out state) ? state : null;
    }

    private void OnStateChange(int _layer, AnimatorStateInfo _previous, AnimatorStateInfo _current)
    {
        AnimatorStateMachineStatic.State previousState = FindState(_previous.fullPathHash);
        AnimatorStateMachineStatic.State currentState = FindState(_current.fullPathHash);

        // A previous hash of 0 means nothing was seen yet on the layer, as after Reset, so no exit
        // events are raised.
        if (_previous.fullPathHash != 0)
        {
            m_StateEventArgs.State = previousState;
            m_StateEventArgs.Layer = _layer;
            m_StateEventArgs.CurrentLayerIndex = _layer;
            m_StateEventArgs.CurrentAnimatorStateInfo = _previous;
            m_StateEventArgs.StateHash = _previous.fullPathHash;
            // Whole loops completed in the state as of the last snapshot, e.g. normalizedTime 2.4
            // gives 2.
            m_StateEventArgs.LoopCount = (int)_previous.normalizedTime;
            // The StateExited event of this object runs before the per-state handlers for the same
            // exit.
            if (StateExited != null)
            {
                StateExited(this, m_StateEventArgs);
            }
            AnimatorStateMachine.StateMachineInstance previousInstance;
            if (m_Instances.TryGetValue(_previous.fullPathHash, out previousInstance))
            {
                previousInstance.FireExited(m_StateEventArgs, m_StateMachineEventArgs);
            }
        }

        // Order of one change: state exit, StateChanged, state machine exit, change and enter,
        // then state enter.
        m_StateChangeEventArgs.PreviousState = previousState;
        m_StateChangeEventArgs.CurrentState = currentState;
        if (StateChanged != null)
        {
            StateChanged(this, m_StateChangeEventArgs);
        }
        OnStateMachineChange(_layer, previousState, currentState);

        // The same args object used for the exit is overwritten here for the enter, with LoopCount
        // back to 0.
        m_StateEventArgs.State = currentState;
        m_StateEventArgs.Layer = _layer;
        m_StateEventArgs.CurrentLayerIndex = _layer;
        m_StateEventArgs.CurrentAnimatorStateInfo = _current;
        m_StateEventArgs.StateHash = _current.fullPathHash;
        m_StateEventArgs.LoopCount = 0;
        if (StateEntered != null)
        {
            StateEntered(this, m_StateEventArgs);
        }
        AnimatorStateMachine.StateMachineInstance currentInstance;
        if (m_Instances.TryGetValue(_current.fullPathHash, out currentInstance))
        {
            // The instance also refills the shared m_StateMachineEventArgs, overwriting what
            // OnStateMachineChange put there.
            currentInstance.FireEntered(m_StateEventArgs, m_StateMachineEventArgs);
        }
    }

    private void OnStateMachineChange(
      int _layer,
      AnimatorStateMachineStatic.State _previousState,
      AnimatorStateMachineStatic.State _currentState)
    {
        // A state missing from the static data, or one with no parent, counts as having no machine
        // (null).
        AnimatorStateMachineStatic.StateMachine previous = _previousState != null ? _previousState.ParentStateMachine : null;
        AnimatorStateMachineStatic.StateMachine current = _currentState != null ? _currentState.ParentStateMachine : null;
        // Moving between two states of the same parent machine raises no machine events.
        if (previous == current)
        {
            return;
        }
        // Example: from a state in machine M1 to one in M2 raises StateMachineExited(M1),
        // StateMachineChanged(M1 to M2), then StateMachineEntered(M2); from M1 to a state with no
        // parent, only the first two.
        if (previous != null)
        {
            m_StateMachineEventArgs.StateMachine = previous;
            m_StateMachineEventArgs.MachineHash = previous.NameHash;
            if (StateMachineExited != null)
            {
                StateMachineExited(this, m_StateMachineEventArgs);
            }
        }
        m_StateMachineChangeEventArgs.PreviousStateMachine = previous;
        m_StateMachineChangeEventArgs.CurrentStateMachine = current;
        if (StateMachineChanged != null)
        {
            StateMachineChanged(this, m_StateMachineChangeEventArgs);
        }
        if (current != null)
        {
            m_StateMachineEventArgs.StateMachine = current;
            m_StateMachineEventArgs.MachineHash = current.NameHash;
            if (StateMachineEntered != null)
            {
                StateMachineEntered(this, m_StateMachineEventArgs);
            }
        }
    }

    private void OnTransitionChange(
      int _layer,
      AnimatorTransitionInfo _previous,
      AnimatorTransitionInfo _current)
    {
        // A current hash of 0 means the layer has no transition, because the previous one ended;
        // that raises nothing.
        if (_current.fullPathHash == 0)
        {
            return;
        }
        // Stays null if the transition isn't in the static data; TransitionStarted is still
        // raised, with a null Transition.
        AnimatorStateMachineStatic.Transition transition = null;
        if (m_AnimatorStateMachineStatic != null && m_AnimatorStateMachineStatic.Transitions != null)
        {
            m_AnimatorStateMachineStatic.Transitions.TryGetValue(_current.fullPathHash, out transition);
        }
        m_TransitionEventArgs.Transition = transition;
        if (TransitionStarted != null)
        {
            TransitionStarted(this, m_TransitionEventArgs);
        }
    }

    /// <summary>
    /// The handlers registered for one state (by its hash): they are called with the instance as sender when the
    /// animator enters or leaves the state; the instance also says who applies root motion meanwhile.
    /// </summary>
    public class StateMachineInstance
    {
        /// <summary>
        /// The machine that owns this instance; the root-motion setter reaches its animator through
        /// it.
        /// </summary>
        private readonly AnimatorStateMachine m_Owner;
        private ApplyRootMotionValue m_ApplyRootMotionValue;
        /// <summary>
        /// Tells TryGetApplyRootMotionValue whether the setter has ever run, since the enum field
        /// alone can't show that.
        /// </summary>
        private bool m_HasApplyRootMotionValue;

        public StateMachineInstance(AnimatorStateMachine _owner, int _nameHash)
        {
            m_Owner = _owner;
            NameHash = _nameHash;
        }

        public event EventHandler<AnimatorStateMachine.StateEventArgs> StateEntered;

        public event EventHandler<AnimatorStateMachine.StateEventArgs> StateExited;

        public event EventHandler<AnimatorStateMachine.StateMachineEventArgs> StateMachineEntered;

        public event EventHandler<AnimatorStateMachine.StateMachineEventArgs> StateMachineExited;

        public int NameHash { get; private set; }

        public AnimatorStateMachine Owner
        {
            get { return m_Owner; }
        }

        /// <summary>
        /// Who applies root motion while the state runs; setting it applies it to the animator.
        /// </summary>
        public ApplyRootMotionValue ApplyRootMotionValue
        {
            get { return m_ApplyRootMotionValue; }
            set
            {
                m_ApplyRootMotionValue = value;
                m_HasApplyRootMotionValue = true;
                // Takes effect on the animator right away, not when the state is entered. State
                // leaves applyRootMotion as it is, Animator turns it on, and any other value turns
                // it off.
                if (m_Owner.m_Animator != null && value != ApplyRootMotionValue.State)
                {
                    m_Owner.m_Animator.applyRootMotion = value == ApplyRootMotionValue.Animator;
                }
            }
        }

        public bool TryGetApplyRootMotionValue(out ApplyRootMotionValue _value)
        {
            // Before the setter has run, this returns false and _value holds the enum's default
            // value.
            _value = m_ApplyRootMotionValue;
            return m_HasApplyRootMotionValue;
        }

        internal void FireEntered(AnimatorStateMachine.StateEventArgs _stateArgs, AnimatorStateMachine.StateMachineEventArgs _stateMachineArgs)
        {
            // The sender is this instance, not the owning AnimatorStateMachine; handlers reach the
            // machine through Owner.
            if (StateEntered != null)
            {
                StateEntered(this, _stateArgs);
            }
            // The args are filled only when someone listens; MachineHash is this instance's hash,
            // and StateMachine is the state's parent, or null when the state is unknown.
            if (StateMachineEntered != null)
            {
                _stateMachineArgs.StateMachine = _stateArgs.State != null ? _stateArgs.State.ParentStateMachine : null;
                _stateMachineArgs.MachineHash = NameHash;
                StateMachineEntered(this, _stateMachineArgs);
            }
        }

        /// <summary>
        /// Mirror of FireEntered for leaving the state, called by OnStateChange after the
        /// StateExited event of the owning machine.
        /// </summary>
        internal void FireExited(AnimatorStateMachine.StateEventArgs _stateArgs, AnimatorStateMachine.StateMachineEventArgs _stateMachineArgs)
        {
            if (StateExited != null)
            {
                StateExited(this, _stateArgs);
            }
            if (StateMachineExited != null)
            {
                _stateMachineArgs.StateMachine = _stateArgs.State != null ? _stateArgs.State.ParentStateMachine : null;
                _stateMachineArgs.MachineHash = NameHash;
                StateMachineExited(this, _stateMachineArgs);
            }
        }
    }

    /// <summary>
    /// Keeps the tag of the current state of each layer.
    /// </summary>
    public class StateCallbacks
    {
        /// <summary>
        /// Layer index to tagHash; entries are replaced but never removed.
        /// </summary>
        private readonly Dictionary<int, int> m_Tags = new Dictionary<int, int>();

        /// <summary>
        /// Takes the tag of the given state as the current tag of the layer.
        /// </summary>
        public void AutoSetTag(AnimatorStateInfo _stateInfo, int _layerIndex)
        {
            // A later call for the same layer replaces the earlier tag.
            m_Tags[_layerIndex] = _stateInfo.tagHash;
        }

        public int GetTag(int _layerIndex)
        {
            int tag;
            // Layers never set report 0.
            return m_Tags.TryGetValue(_layerIndex, out tag) ? tag : 0;
        }
    }

    public class StateChangeEventArgs : EventArgs
    {
        public AnimatorStateMachineStatic.State PreviousState { get; set; }

        public AnimatorStateMachineStatic.State CurrentState { get; set; }
    }

    public class StateMachineChangeEventArgs : EventArgs
    {
        public AnimatorStateMachineStatic.StateMachine PreviousStateMachine { get; set; }

        public AnimatorStateMachineStatic.StateMachine CurrentStateMachine { get; set; }
    }

    public class TransitionEventArgs : EventArgs
    {
        public AnimatorStateMachineStatic.Transition Transition { get; set; }
    }

    public class StateEventArgs : EventArgs
    {
        public AnimatorStateMachineStatic.State State { get; set; }

        /// <summary>
        /// OnStateChange sets Layer and CurrentLayerIndex to the same layer.
        /// </summary>
        public int Layer { get; set; }

        /// <summary>
        /// Whole loops of the exited state on exit; always 0 on enter.
        /// </summary>
        public int LoopCount { get; set; }

        public int CurrentLayerIndex { get; set; }

        /// <summary>
        /// The full path hash of the state.
        /// </summary>
        public int StateHash { get; set; }

        /// <summary>
        /// On exit, the last snapshot of the exited state; on enter, the newly read info.
        /// </summary>
        public AnimatorStateInfo CurrentAnimatorStateInfo { get; set; }
    }

    public class StateMachineEventArgs : EventArgs
    {
        public AnimatorStateMachineStatic.StateMachine StateMachine { get; set; }

        /// <summary>
        /// The name hash of the state machine.
        /// </summary>
        public int MachineHash { get; set; }
    }
}
