namespace SolraDor.Messenger
{
    /// <summary>
    /// Where a skill is used from.
    /// </summary>
    public enum ESkillLocation
    {
        /// <summary>
        /// Feet is the zero value, which an unset field holds.
        /// </summary>
        Feet,
        Hands,
        Air
    }
}
