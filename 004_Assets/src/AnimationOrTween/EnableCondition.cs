/*
 * Whether to do nothing (0) or to enable the object and then play (1).
 */
namespace AnimationOrTween
{
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1
    }
}
