namespace SolraDor.Messenger
{
    /// <summary>
    /// The assassin techniques a skill event reports.
    /// </summary>
    public enum ESkillAssassinTechnique
    {
        /// <summary>
        /// None is the zero value, which an unset field holds.
        /// </summary>
        None,
        HitNRun,
        SnapEvade,
        ActLikeCrowd,
        Distract
    }
}
