namespace Assets.Scripts.UI.TweenHandling
{
    /// <summary>
    /// What a tween handler is playing: nothing, its groups forward, or in reverse.
    /// </summary>
    public enum eType
    {
        NONE,
        FORWARD,
        REVERSE,
    }
}
