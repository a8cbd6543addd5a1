namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The base pose a character moves in.
    /// </summary>
    public enum BasePoseType
    {
        StandIdle,
        StandWalk,
        CrouchIdle,
        CrouchWalk
    }
}
