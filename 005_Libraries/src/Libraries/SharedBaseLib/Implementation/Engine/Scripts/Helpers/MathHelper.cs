namespace SolraDor
{
    /// <summary>
    /// Defines a set of general-purpose methods.
    /// </summary>
    public static class MathHelper
    {
        #region Fields

        /// <summary>
        /// A default value for epsilon.
        /// </summary>
        public static readonly float Epsilon;

        #endregion Fields
    } // class MathHelper
} // namespace SolraDor
