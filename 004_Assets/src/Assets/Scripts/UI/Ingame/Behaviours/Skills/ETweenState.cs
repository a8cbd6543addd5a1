namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    /// <summary>
    /// The way a tween plays: forward (showing) or in reverse (hiding).
    /// </summary>
    public enum ETweenState
    {
        FORWARD,
        REVERSE
    }
}
