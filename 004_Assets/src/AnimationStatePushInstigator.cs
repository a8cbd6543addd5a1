/*
 * Instigator side of a push, built on AnimationStatePlaySimple. Enter, exit and dispose only call
 * the base class, and animator events are never consumed because the listener returns false.
 */
using Assets.Scripts.Animation.States;
using Assets.Scripts.Mission.Logic;

using UnityEngine;



internal class AnimationStatePushInstigator : AnimationStatePlaySimple, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    private const string StateName = "Push";

    private EntityId  m_target;

    private bool      m_hadReactionStart;

    //------------------------------------------------------------------------

    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnExit(bool _isCanceled)
    {
        base.OnExit(_isCanceled);
    }

    public override void OnDispose()
    {
        base.OnDispose();
    }
}
