namespace SolraDor.Messenger
{
    /// <summary>
    /// What happened to a skill: performed, used on its target, damaged it, blocked, or without target.
    /// </summary>
    public enum ESkillCommand
    {
        /// <summary>
        /// Perform is the zero value, which an unset field holds.
        /// </summary>
        Perform,
        Used,
        Damaged,
        Blocked,
        NoTarget
    }
}
