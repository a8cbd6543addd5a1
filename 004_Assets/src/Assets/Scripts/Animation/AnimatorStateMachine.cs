using System;
using UnityEngine;

public class AnimatorStateMachine
{
    private AnimatorStateInfo[] m_LastCurrentStateInfo;
    private AnimatorTransitionInfo[] m_LastTransitionInfo;
    private Animator m_Animator;
    private AnimatorStateMachineStatic m_AnimatorStateMachineStatic;
    private AnimatorStateMachine.StateMachineEventArgs m_StateMachineEventArgs;
    private AnimatorStateMachine.StateMachineChangeEventArgs m_StateMachineChangeEventArgs;
    private AnimatorStateMachine.StateChangeEventArgs m_StateChangeEventArgs;
    private AnimatorStateMachine.StateEventArgs m_StateEventArgs;
    private AnimatorStateMachine.TransitionEventArgs m_TransitionEventArgs;
    private static AnimatorTransitionInfo s_EmptyTransitionInfo;
    private static AnimatorStateMachineStatic.StateMachineRoute s_route = null;

    public AnimatorStateMachine(Animator _animator)
    {
        this.m_AnimatorStateMachineStatic = AnimatorHelper.Instance.GetOrCreate(_animator);
        this.m_LastCurrentStateInfo = new AnimatorStateInfo[10];
        this.m_LastTransitionInfo = new AnimatorTransitionInfo[10];
        this.Reset();
        this.m_StateMachineChangeEventArgs = new AnimatorStateMachine.StateMachineChangeEventArgs();
        this.m_StateChangeEventArgs = new AnimatorStateMachine.StateChangeEventArgs();
        this.m_StateMachineEventArgs = new AnimatorStateMachine.StateMachineEventArgs();
        this.m_StateEventArgs = new AnimatorStateMachine.StateEventArgs();
        this.m_TransitionEventArgs = new AnimatorStateMachine.TransitionEventArgs();
    }

    public event EventHandler<AnimatorStateMachine.StateChangeEventArgs> StateChanged;

    public event EventHandler<AnimatorStateMachine.StateEventArgs> StateEntered;

    public event EventHandler<AnimatorStateMachine.StateEventArgs> StateExited;

    public event EventHandler<AnimatorStateMachine.StateMachineChangeEventArgs> StateMachineChanged;

    public event EventHandler<AnimatorStateMachine.StateMachineEventArgs> StateMachineEntered;

    public event EventHandler<AnimatorStateMachine.StateMachineEventArgs> StateMachineExited;

    public event EventHandler<AnimatorStateMachine.TransitionEventArgs> TransitionStarted;

    public void Update()
    {
    }

    public void Reset()
    {
    }

    private void OnStateChange(int _layer, AnimatorStateInfo _previous, AnimatorStateInfo _current)
    {
    }

    private void OnStateMachineChange(
      int _layer,
      AnimatorStateMachineStatic.State _previousState,
      AnimatorStateMachineStatic.State _currentState)
    {
    }

    private void OnTransitionChange(
      int _layer,
      AnimatorTransitionInfo _previous,
      AnimatorTransitionInfo _current)
    {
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

        public int Layer { get; set; }

        public int LoopCount { get; set; }
    }

    public class StateMachineEventArgs : EventArgs
    {
        public AnimatorStateMachineStatic.StateMachine StateMachine { get; set; }
    }
}
