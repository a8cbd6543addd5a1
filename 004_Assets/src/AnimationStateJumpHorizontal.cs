/*
 * Holds the state for a second kind of jump. It shares its base class and its three interfaces
 * with the other jump state. Its one field is a static default PredictivePath, built once in the
 * static constructor from four positional values.
 */
using Assets.Scripts.Animation;
using SolraDor.Acier;

using Random = UnityEngine.Random;

public class AnimationStateJumpHorizontal : AnimationStateBase, IAnimation, IParcourAnimation, IAnimatorEventListener {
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
    /// Runs once before the type is first used, so the default path exists before any instance
    /// reads it.
    /// </summary>
    static AnimationStateJumpHorizontal() {
        // Positional arguments bind in the constructor's parameter order. If this resolves to the
        // constructor used by the other jump state, these are safety margin 0.1, middle margin
        // 0.2, middle length 0.5 and tail length 0.1.
        _DefaultData = new PredictivePath(0.1f, 0.2f, 0.5f, 0.1f);
    }

    public void OnParcourInputEvent(SolraDor.Messenger.ParcourInputEvent _event) { }

    public override void OnEnter() { }

    public override void OnExit(bool _isCanceled) { }

    public override void OnDispose() {
    }

    public void CheckIsFinished() {

    }

    public void CheckIsFinished(AnimatorStateMachineStatic.StateMachine _stateMachine) { }

    public override void OnUpdate() { }

    void TryStartMatching() { }

    void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event) { }
}
