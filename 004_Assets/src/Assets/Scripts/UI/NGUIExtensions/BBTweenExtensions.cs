using Assets.Scripts.UI.NGUIExtensions.Tweens;
using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtensions
{
    /// <summary>
    /// Sets up the number tweens of a widget (the tween itself, or the one on the widget's object), doing nothing when there is none.
    /// </summary>
    public static class BBTweenExtensions
    {
        /// <summary>
        /// Sets the value the tween starts from; a given target becomes the tween's target.
        /// </summary>
        public static void SafeSetStartValue(this Component _self, Component _target, double _value)
        {
            BBTargetedTween tween = FindTween(_self, _target);
            if (tween != null)
            {
                // Without a tween nothing changes and no error is raised.
                tween.SetFromValue(_value);
            }
        }

        /// <summary>
        /// Sets the value the tween ends at; a given target becomes the tween's target.
        /// </summary>
        public static void SafeSetEndValue(this Component _self, Component _target, double _value)
        {
            BBTargetedTween tween = FindTween(_self, _target);
            if (tween != null)
            {
                tween.SetToValue(_value);
            }
        }

        /// <summary>
        /// Shows the fill at once at the given value.
        /// </summary>
        public static void SafeSetProgressValue(this BBTweenSpriteFill _self, float _value)
        {
            // Unity's null check also catches a destroyed fill.
            if (_self != null)
            {
                _self.value = _value;
            }
        }

        /// <summary>
        /// Sets the format the counter writes its number with.
        /// </summary>
        public static void SafeSetDecimalFormat(this BBTweenTickingCounterText _self, string _format)
        {
            if (_self != null)
            {
                _self.DecimalFormat = _format;
            }
        }

        /// <summary>
        /// Adds DurationTweenLength to UIProgressBar as a property.
        /// </summary>
        extension(UIProgressBar _bar)
        {
            /// <summary>
            /// How long the bar's tween runs (0 without one).
            /// </summary>
            public float DurationTweenLength
            {
                get
                {
                    // A null bar, or a bar without a tween, gives 0.
                    BBTargetedTween tween = _bar != null ? _bar.GetComponent<BBTargetedTween>() : null;
                    return tween != null ? tween.DurationTweenLength : 0f;
                }
            }
        }

        private static BBTargetedTween FindTween(Component _self, Component _target)
        {
            // Unity's null check also catches destroyed components.
            if (_self == null)
            {
                return null;
            }

            // The component may itself be the tween; otherwise the first tween on its object is
            // used.
            BBTargetedTween tween = _self as BBTargetedTween;
            if (tween == null)
            {
                tween = _self.GetComponent<BBTargetedTween>();
            }
            // The target changes only when both exist; the Target setter also re-caches the
            // target's transform and rect.
            if (tween != null && _target != null)
            {
                tween.Target = _target.gameObject;
            }
            return tween;
        }
    }
}
