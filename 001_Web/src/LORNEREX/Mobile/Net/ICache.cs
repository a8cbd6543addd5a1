namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// A cache of content fetched on demand and kept for a limited time.
    /// </summary>
    public interface ICache
    {
        #region Methods

        /// <summary>
        /// Forgets the content held, so that the next read fetches it again.
        /// </summary>
        void Invalidate();

        #endregion
    }
}
