namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The abilities a player state change reports.
    /// </summary>
    public enum AbilityType
    {
        /// <summary>
        /// The value a state change carries when it reports no ability; as the first member it is
        /// also the default.
        /// </summary>
        None,
        SneakAttack
    }
}
