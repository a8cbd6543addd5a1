using System;
using System.Collections.Generic;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using UnityEngine;
using UnityEngine.Rendering;
using Assets.Scripts.Mission.Utilities.AutoUpdating;

/// <summary>
/// Runs its States in list order, and m_CurrentStateIndex points at the state running now. The task
/// is finished once the index passes the end, the list is empty, or a state exit is canceled.
/// </summary>
public abstract class AnimationTaskBase : AutoUpdateablesCarrier, IAnimation
{
    private readonly int m_ID;
    private AnimationController m_AnimationController;
    private List<AnimationStateBase> m_States = new List<AnimationStateBase>();
    private int m_CurrentStateIndex;
    private bool m_TaskStarted;
    private bool m_IsFinished;
    private string m_ProfilerTag;
    private readonly List<IAnimatorEventListener> m_Listeners = new List<IAnimatorEventListener>();
    public abstract AnimationTaskType TaskType { get; }

    //to determine source
    private static int s_idCounter = 0;

    /// <summary>
    /// Leaves the controller unset; only the parameter constructor takes one.
    /// </summary>
    protected AnimationTaskBase()
    {
        m_ID = s_idCounter++;
    }

    protected AnimationTaskBase(AnimationTaskParameters _parameters)
        : base()
    {
        m_ID = s_idCounter++;
        // _parameters must not be null.
        m_AnimationController = _parameters.AnimationController;
    }

    public AnimationController AnimationController
    {
        get { return m_AnimationController; }
        private set { m_AnimationController = value; }
    }

    protected List<AnimationStateBase> States
    {
        get { return m_States; }
        private set { m_States = value; }
    }

    public AnimationTaskManager.ELayer Layer
    {
        get;
        private set;
    }

    public bool IsFinished
    {
        get { return m_IsFinished; }
        protected set { m_IsFinished = value; }
    }

    /// <summary>
    /// Advances past the state that just exited. A cancel, or running off the end, finishes the
    /// task instead of entering anything.
    /// </summary>
    protected virtual void OnStateExited(AnimationStateBase _state, bool _canceled)
    {
        m_CurrentStateIndex++;
        if (m_CurrentStateIndex < m_States.Count && !_canceled)
        {
            //*** while to run empty transitions
            while (m_CurrentStateIndex < States.Count && States[m_CurrentStateIndex].TransitionsOut.Count == 0 )
            {
                // The tunable name replaces AnimName when the state has one; the name only feeds
                // the profiler tag.
                Tunable animationTrackName = m_States[m_CurrentStateIndex].AnimName;
                if (m_States[m_CurrentStateIndex].IsAnimNameTunable)
                    animationTrackName = m_States[m_CurrentStateIndex].TunableAnimName;

                AnimatorStateMachine stateMachineToEnter = m_AnimationController.AnimationGraph.OwningSM;

                TTools.SetString(m_AnimationController.ConfigName);
                TTools.SetString(AnimationController.GetFullAnimationName(animationTrackName));
                TTools.SetString(stateMachineToEnter.Name);
                m_ProfilerTag = TTools.ComposeString("EnterAnimationState (deferred)");
                // As many EndSample calls as strings set before ComposeString: three here, two in
                // OnEnter.
                TTools.EndSample(); TTools.EndSample(); TTools.EndSample();

                TTools.BeginSample(m_ProfilerTag);
                // When the state machine does not take the state itself, the state's enter logic
                // runs here and the machine is updated at once.
                if (!stateMachineToEnter.EnterStateMachine(m_States[m_CurrentStateIndex], false))
                {
                    HandleAnimationStateEnter(m_States[m_CurrentStateIndex]);
                    stateMachineToEnter.Update();
                }
                TTools.EndSample();

                // Moves on without waiting, because this state has no transition to wait for.
                m_CurrentStateIndex++;
            }
            // If only transitionless states were left, the index equals Count here and the task
            // finishes.
            if (m_CurrentStateIndex < States.Count)
            {
               
                Tunable animationTrackName = m_States[m_CurrentStateIndex].AnimName;
                if (m_States[m_CurrentStateIndex].IsAnimNameTunable)
                    animationTrackName = m_States[m_CurrentStateIndex].TunableAnimName;

                AnimatorStateMachine stateMachineToEnter = m_AnimationController.AnimationGraph.OwningSM;

                TTools.SetString(m_AnimationController.ConfigName);
                TTools.SetString(AnimationController.GetFullAnimationName(animationTrackName));
                TTools.SetString(stateMachineToEnter.Name);
                m_ProfilerTag = TTools.ComposeString("EnterAnimationState (deferred)");
                TTools.EndSample(); TTools.EndSample(); TTools.EndSample();

                TTools.BeginSample(m_ProfilerTag);
                if (!stateMachineToEnter.EnterStateMachine(m_States[m_CurrentStateIndex], false))
                {
                    HandleAnimationStateEnter(m_States[m_CurrentStateIndex]);
                    stateMachineToEnter.Update();
                }
                TTools.EndSample();
            }
            else
            {
                IsFinished = true;
            }
        }
        else
        {
            IsFinished = true;
        }
    }

    #region Debug
    public virtual void OnDrawGizmos() { }
    #endregion Debug

    protected virtual void CheckPreConditions()
    {
        // Preconditions are checked first to last; postconditions are checked last to first.
        for (var i = 0; i < m_States.Count; i++)
        {
            m_States[i].CheckPreCondition(this);
        }
    }

    /// <summary>
    /// The task is entered.
    /// Contains the logic to enter the right AnimatorStateMachine.
    /// </summary>
    public virtual void OnEnter()
    {
        m_TaskStarted = false;

        TTools.SetString(m_AnimationController.ConfigName);
        TTools.SetString(TaskType.ToString());
        m_ProfilerTag = TTools.ComposeString("EnterAnimationTask");
        TTools.EndSample(); TTools.EndSample();

        TTools.BeginSample(m_ProfilerTag);
        // The parcour events fire before the first state is entered.
        var parcourAnimation = this as IParcourAnimation;

        if (parcourAnimation != null)
        {
            if (parcourAnimation.DetermineParcourState(m_AnimationController))
            {
                m_AnimationController.FireParcourIsActive();
            }
            else
            {
                m_AnimationController.FireParcourIntroStarted();
            }
        }

        if (m_States.Count > 0)
        {
            AnimatorStateMachine stateMachineToEnter = m_AnimationController.AnimationGraph.OwningSM;

            // The index must be inside States here, or the indexer throws. It is 0 on a first run
            // and after Restart, but SetCurrentStateIndex can move it.
            Tunable animationTrackName = m_States[m_CurrentStateIndex].AnimName;
            if (m_States[m_CurrentStateIndex].IsAnimNameTunable)
                animationTrackName = m_States[m_CurrentStateIndex].TunableAnimName;

            TTools.SetString(m_AnimationController.ConfigName);
            TTools.SetString(AnimationController.GetFullAnimationName(animationTrackName));
            TTools.SetString(stateMachineToEnter.Name);
            m_ProfilerTag = TTools.ComposeString("EnterAnimationState (start)");
            TTools.EndSample(); TTools.EndSample(); TTools.EndSample();

            TTools.BeginSample(m_ProfilerTag);
            if (!stateMachineToEnter.EnterStateMachine(m_States[m_CurrentStateIndex], false))
            {
                HandleAnimationStateEnter(m_States[m_CurrentStateIndex]);
                stateMachineToEnter.Update();
            }
            TTools.EndSample();
        }
        else
        {
            // A task with no states finishes as soon as it is entered.
            IsFinished = true;
        }
    }

    protected virtual void CheckPostConditions()
    {
        for (var i = m_States.Count - 1; i >= 0; --i)
        {
            m_States[i].CheckPostCondition(this);
        }
    }

    public virtual void OnExit(bool _isCanceled)
    {
        // Bounds are checked because after finishing, the index can be past the end.
        if (m_CurrentStateIndex >= 0 && m_CurrentStateIndex < m_States.Count)
        {
            AnimationStateBase currentState = m_States[m_CurrentStateIndex];
            if (currentState.HandleStateExit)
            {
                // The state always gets false here, whatever _isCanceled is.
                currentState.OnExit(false);
            }
        }
    }

    public virtual void OnUpdate()
    {
    }

    /// <summary>
    /// How far the animation the task plays has run (1: once through); 1 when the character has no animator.
    /// </summary>
    protected float StateNormalizedTime
    {
        get
        {
            Animator animator = m_AnimationController != null ? m_AnimationController.Animator : null;
            // Layer 0 only. The integer part counts completed loops, so 2.5 means twice through
            // and half again.
            return animator != null ? animator.GetCurrentAnimatorStateInfo(0).normalizedTime : 1f;
        }
    }

    /// <summary>
    /// Where the character strikes its target from, on the line from where it is.
    /// </summary>
    protected static Vector3 StrikePosition(Vector3 _from, Vector3 _target, float _strikeDistance)
    {
        Vector3 toTarget = _target - _from;
        // Distances are measured flat, and the result keeps the target's height.
        toTarget.y = 0f;
        // For example, from (0,0,0) to a target at (5,2,0) with distance 1, this gives (4,2,0).
        // Already within the distance, the character stays where it is.
        return toTarget.magnitude > _strikeDistance ? _target - toTarget.normalized * _strikeDistance : _from;
    }

    /// <summary>
    /// The assassin moves from the start to the strike position as the animation runs, facing its target; true once
    /// the animation has run through.
    /// </summary>
    protected bool ApproachTarget(GameObject _instigator, GameObject _target, Vector3 _start, Vector3 _strikePosition)
    {
        // Clamped, so a looping animation past 1 keeps the character at the strike position. At
        // 0.5 it is halfway.
        float progress = Mathf.Clamp01(StateNormalizedTime);
        _instigator.transform.position = Vector3.Lerp(_start, _strikePosition, progress);
        // The facing is taken from the position just set.
        TurnTowards(_instigator.transform, _target.transform.position - _instigator.transform.position);
        return progress >= 1f;
    }

    /// <summary>
    /// The navigation agent that walks the character (none without an animation controller).
    /// </summary>
    protected NavMeshAgent Agent
    {
        // Looked up again on every access.
        get { return AnimationController != null ? AnimationController.GetComponent<NavMeshAgent>() : null; }
    }

    /// <summary>
    /// The character's navigation agent walks it along the path, at the speed when one is given.
    /// </summary>
    protected void StartAgent(NavMeshPath _path, float _speed)
    {
        NavMeshAgent agent = Agent;
        if (agent == null || _path == null)
        {
            return;
        }
        // A speed of 0 or less keeps the agent's current speed.
        if (_speed > 0f)
        {
            agent.speed = _speed;
        }
        agent.SetPath(_path);
        agent.Resume();
    }

    /// <summary>
    /// The agent has walked its path, or come within the stopping distance of its end.
    /// </summary>
    protected static bool AgentArrived(NavMeshAgent _agent, float _stoppingDistanceSq)
    {
        // No path counts as arrived. float.MaxValue switches the distance test off, and && binds
        // before ||. The distance is compared squared, so a 0.5 stopping distance is passed as
        // 0.25.
        return !_agent.hasPath
            || _stoppingDistanceSq < float.MaxValue && (_agent.pathEndPosition - _agent.transform.position).sqrMagnitude <= _stoppingDistanceSq;
    }

    /// <summary>
    /// The character's animator crossfades to the state (not when it has no animator).
    /// </summary>
    protected void CrossFade(string _stateName)
    {
        if (AnimationController.Animator != null)
        {
            // A 0.1 normalized crossfade on layer 0.
            AnimationController.Animator.CrossFade(_stateName, 0.1f, 0);
        }
    }

    /// <summary>
    /// The character's navigation agent leaves its path: the task moves the character itself.
    /// </summary>
    protected void StopAgent()
    {
        NavMeshAgent agent = Agent;
        if (agent != null)
        {
            agent.ResetPath();
        }
    }

    /// <summary>
    /// Puts the character, and its navigation agent, at the position.
    /// </summary>
    protected void PlaceCharacter(Vector3 _position)
    {
        AnimationController.transform.position = _position;
        NavMeshAgent agent = Agent;
        if (agent != null)
        {
            // Warp moves the agent with the transform, so it does not pull the character back to
            // its old position.
            agent.Warp(_position);
        }
    }

    /// <summary>
    /// Turns the character to the horizontal part of the direction (not when it has none).
    /// </summary>
    protected static void TurnTowards(Transform _character, Vector3 _direction)
    {
        // Only the horizontal part counts. Below a squared length of 0.0001 (length 0.01), the
        // rotation is left as it is instead of looking along a near-zero vector.
        _direction.y = 0.0f;
        if (_direction.sqrMagnitude > 0.0001f)
        {
            _character.rotation = Quaternion.LookRotation(_direction);
        }
    }

    /// <summary>
    /// Where a character crossing a link is at this progress: from the start to the link's start over the first share
    /// of it, then on to the end.
    /// </summary>
    protected static Vector3 CrossingPosition(Vector3 _start, Vector3 _linkStart, Vector3 _end, float _startShare, float _progress)
    {
        // _startShare must lie strictly between 0 and 1, or a division by zero follows. With a
        // share of 0.25 at progress 0.5, the character is a third of the way from the link's start
        // to the end.
        if (_progress < _startShare)
        {
            return Vector3.Lerp(_start, _linkStart, _progress / _startShare);
        }
        return Vector3.Lerp(_linkStart, _end, (_progress - _startShare) / (1.0f - _startShare));
    }

    /// <summary>
    /// Ends the task: it is finished, and its manager leaves it.
    /// </summary>
    protected void Exit()
    {
        IsFinished = true;
    }

    public void Restart()
    {
        // Starts again from the first state; OnEnter runs the whole entry again, parcour events
        // included.
        m_CurrentStateIndex = 0;
        OnEnter();
    }

        public void SetCurrentStateIndex(Int32 _index)
    {
        // Not bounds-checked: OnExit tolerates an index outside States, but OnEnter does not.
        m_CurrentStateIndex = _index;
    }

    private void HandleAnimationStateEnter(AnimationStateBase _animationState)
    {
        // Only vanilla states that are not transition tasks get their enter logic here. An
        // auto-exit state imports the body snapshot before its enter runs.
        if (!_animationState.IsTransitionTask && _animationState is AnimationStateVanilla)
        {
            if (_animationState is AnimationStateVanillaAutoExit)
            {
                (_animationState as AnimationStateVanillaAutoExit).SetImportBodySnapshot(this);
            }
            _animationState.OnEnter(this);
            // The task-level enter always runs; the controller-level enter runs only when the
            // state asks for it.
            if (_animationState.HandleStateEnter)
            {
                _animationState.OnEnter(m_AnimationController);
            }
        }
    }

    private void HandleAnimationStateExit(AnimationStateBase _animationState, bool _canceled)
    {
        if (!_animationState.IsTransitionTask && _animationState is AnimationStateVanilla)
        {
            // The snapshot is synchronized before the exit logic runs.
            _animationState.SynchronizeCurrentBodySnapShot(this);
            _animationState.OnExit(this, _canceled);
            if (_animationState.HandleStateExit)
            {
                TTools.SetString(m_AnimationController.Owner.SeeGameEntity().Id.ToString());
                // A missing name still gives a readable profiler string.
                TTools.SetString(_animationState.AnimName ?? "NULL Animation!!!");
                _animationState.OnExit(m_AnimationController, _canceled);
            }
        }
    }
    
    public virtual void OnDispose()
    {
    }

    /// <summary>
    /// Adds a listener of the animator events of this task.
    /// </summary>
    public void AddListener(IAnimatorEventListener _listener)
    {
        // Duplicates are ignored, so a listener is held at most once.
        if (!m_Listeners.Contains(_listener))
        {
            m_Listeners.Add(_listener);
        }
    }

    /// <summary>
    /// Removes a listener; a detachable one is detached when asked.
    /// </summary>
    public void RemoveListener(IAnimatorEventListener _listener, bool _detach)
    {
        // Removing a listener that was never added does nothing, but it is still detached when
        // asked.
        m_Listeners.Remove(_listener);
        IDetachableAnimatorEventListener detachable = _listener as IDetachableAnimatorEventListener;
        if (_detach && detachable != null)
        {
            detachable.Detach();
        }
    }
}
