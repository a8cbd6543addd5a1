namespace Assets.Scripts.Animation
{
    /// <summary>
    /// Animations whose length the logic reads (the run cycles give the default movement speeds).
    /// </summary>
    public enum EAnimationID
    {
        RunD03,
        RunD05,
        RunD07,
        AttackS03
    }
}
