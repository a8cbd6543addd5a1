/*
 * Holds one nested enum of easing curve names, referenced as iTween.EaseType values; the class
 * itself has no other members.
 */
namespace Assets.Scripts.UI.EnvironmentBridge
{
    /// <summary>The easing curves of the hub camera's tweens, named as iTween names them.</summary>
    public static class iTween
    {
        /// <summary>
        /// No member has an explicit value, so each counts from zero in order: easeInQuad is 0,
        /// linear 21 and punch 32. Inserting or reordering members shifts every later number
        /// wherever a value is kept as an integer.
        /// </summary>
        public enum EaseType
        {
            easeInQuad,
            easeOutQuad,
            easeInOutQuad,
            easeInCubic,
            easeOutCubic,
            easeInOutCubic,
            easeInQuart,
            easeOutQuart,
            easeInOutQuart,
            easeInQuint,
            easeOutQuint,
            easeInOutQuint,
            easeInSine,
            easeOutSine,
            easeInOutSine,
            easeInExpo,
            easeOutExpo,
            easeInOutExpo,
            easeInCirc,
            easeOutCirc,
            easeInOutCirc,
            linear,
            spring,
            easeInBounce,
            easeOutBounce,
            easeInOutBounce,
            easeInBack,
            easeOutBack,
            easeInOutBack,
            easeInElastic,
            easeOutElastic,
            easeInOutElastic,
            punch
        }
    }
}
