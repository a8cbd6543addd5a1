namespace SolraDor.Messenger
{
    /// <summary>
    /// The outcome of a skill.
    /// </summary>
    public enum EskilleventstatusExt
    {
        /// <summary>
        /// NONE is the zero value, so an unset status reads NONE.
        /// </summary>
        NONE,
        SUCCESS,
        FAILURE
    }
}
