namespace SolraDor.Messenger
{
    /// <summary>
    /// How a hacking skill went.
    /// </summary>
    public class HackSkillEventParameters
    {
        /// <summary>
        /// Holds NONE until it is set.
        /// </summary>
        public EskilleventstatusExt Status { get; set; }
    }
}
