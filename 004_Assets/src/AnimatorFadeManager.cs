/*
 * Static helpers that move an Animator layer to a state given by hash. GoInstant jumps there with
 * no blend. GoFade cross-fades over a fixed time that AnimationFactory picks from the clip now
 * playing on that layer.
 */
using SharedBaseLib.Core;
using UnityEngine;

public class AnimatorFadeManager
{
    /// <summary>
    /// Pairs a fade duration with a normalized time; both are set only in the constructor.
    /// </summary>
    private class Transition
    {
        public Transition(float _duration, float _normalizedTime)
        {
            Duration = _duration;
            NormalizedTime = _normalizedTime;
        }

        public float Duration { get; private set; }
        public float NormalizedTime { get; private set; }
    }

    private class TransitionFoot : Transition
    {
        public TransitionFoot(float _duration, float _normalizedTime)
            : base(_duration, _normalizedTime)
        {
        }

        public int StateLeft { get; private set; }
        public int StateRight { get; private set; }
    }

    private static readonly BBDictionary<int, Transition> Transitions = new BBDictionary<int, Transition>(10);

    public static void GoInstant(Animator _animator, int _stateHash, int _layer)
    {
        // A fixed-time duration of zero makes the cross-fade jump straight to the state, with no
        // blend between the two states.
        _animator.CrossFadeInFixedTime(_stateHash, 0f, _layer);
    }

    public static void GoFade(Animator _animator, int _stateHash, int _layer)
    {
        AnimatorClipInfo[] clipInfo = _animator.GetCurrentAnimatorClipInfo(_layer);
        // With no clip on the layer the factory gets a null clip and length 0. Otherwise it gets
        // the first clip and its length cut to whole seconds, so a 1.8 s clip passes 1.
        if (clipInfo.Length == 0)
            _animator.CrossFadeInFixedTime(_stateHash, AnimationFactory.GetTransitionTimeFromTo(null, 0), _layer);
        else
            _animator.CrossFadeInFixedTime(_stateHash, AnimationFactory.GetTransitionTimeFromTo(clipInfo[0].clip, (int)clipInfo[0].clip.length), _layer);
    }

    static AnimatorFadeManager()
    {
    }
}
