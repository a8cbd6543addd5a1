/*
 * Holds the state used for one kind of jump in the animation system. It builds on
 * AnimationStateBase and implements the IAnimation, IParcourAnimation and IAnimatorEventListener
 * interfaces. Its only field is a static default PredictivePath. That path is created once, with
 * safety margin 0.2, middle margin 0.6, middle length 5.0 and tail length 0.
 */
using System;
using Assets.Scripts.Animation;
using SolraDor.Acier;
using SolraDor.Messenger;

using Random = UnityEngine.Random;

public class AnimationStateJumpDown : AnimationStateBase, IAnimation, IParcourAnimation, IAnimatorEventListener {
    /// <summary>
    /// Returns false for every animator event, whatever its type.
    /// </summary>
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }


    /// <summary>
    /// The path the jump predicts when nothing else is given.
    /// </summary>
    private static PredictivePath _DefaultData;

    /// <summary>
    /// A static constructor runs once, before the type is first used, so _DefaultData is set before
    /// any code can read it.
    /// </summary>
    static AnimationStateJumpDown() {
        // Named arguments tie each value to its parameter. A tail length of 0 gives the path no
        // tail segment.
        _DefaultData = new PredictivePath(
            _safetyMargin: 0.2f,
            _middleMargin: 0.6f,
            _middleLength: 5.0f,
            _tailLength:   0.0f
        );
    }

    public void OnParcourInputEvent(ParcourInputEvent _event) { }

    public override void OnEnter() { }

    void StartJump() { }

    public override void OnExit(bool _isCanceled) { }

    public override void OnDispose() { }

    public void CheckIsFinished() { 
        
    }

    public void CheckIsFinished(AnimatorStateMachineStatic.StateMachine _stateMachine) { }

    public override void OnUpdate() { }

    void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event) { }

    void CompleteJump() { }

    void TryStartMatching() {

    }
}
