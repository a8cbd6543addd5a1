namespace Assets.Scripts.Network {

    /// <summary>
    /// Json externization contract. For read/write of Json encoded data to/from storage.
    /// </summary>
    public interface IJsonExternizable
    {
        /// <summary>
        /// Read externally-encoded Json data from storage.
        /// </summary>
        /// <param name="_data">Json data.</param>
        void ReadExternal(string _data);

        /// <summary>
        /// Write externally-encoded Json data to storage.
        /// </summary>
        /// <param name="_data">Json data.</param>
        void WriteExternal(out string _data);
    }
}
