/*
 * Pairs an in tween and an out tween for a screen change. Only the constructor sets them, and the
 * parameterless constructor leaves both null, which ChangeScreen skips.
 */
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UITweenHandle
    {
        public UITweenHandle()
        {
        }

        public UITweenHandle(UITweener _inTweener, UITweener _outTweener)
        {
            InTween = _inTweener;
            OutTween = _outTweener;
        }

        public UITweener InTween { get; private set; }

        public UITweener OutTween { get; private set; }
    }
}
