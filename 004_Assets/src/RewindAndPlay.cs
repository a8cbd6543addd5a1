/*
 * Extension method on UITweener that takes an optional callback and a one-shot flag.
 */
using UnityEngine;

public static class TweenerExtensions
{
    public static void RewindAndPlay(this UITweener _tweener, EventDelegate.Callback _callback = null, bool _oneShot = false)
    {

    }
}
