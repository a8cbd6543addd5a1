namespace Ionic.Zlib
{
    /// <summary>
    /// Several names are aliases that share a value: None and Level0, BestSpeed and Level1, Default
    /// and Level6, BestCompression and Level9. A switch or a ToString on the value cannot tell an
    /// alias from its twin.
    /// </summary>
    public enum CompressionLevel
    {
        None = 0,
        /// <summary>
        /// Same as None. 
        /// </summary>
        Level0 = 0,

        /// <summary>
        /// The fastest compression level. 
        /// </summary>
        BestSpeed = 1,

        /// <summary>
        /// Same as BestSpeed.  
        /// </summary>
        Level1 = 1,

        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,

        /// <summary>
        /// The default compression level, with a good balance of speed and compression efficiency. 
        /// </summary>
        Default = 6,
        /// <summary>
        /// Same as Default.
        /// </summary>
        Level6 = 6,

        Level7 = 7,
        Level8 = 8,

        /// <summary>
        /// The "best" compression, where best means greatest compression and longest execution time.
        /// </summary>
        BestCompression = 9,
        /// <summary>
        /// Same as BestCompression.  
        /// </summary>
        Level9 = 9
    }

    public enum CompressionMode
    {
        Compress,
        Decompress
    }

    public enum CompressionStrategy
    {
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
    }

    /// <summary>
    /// Values start at 1950, not 0, so a default-initialised field of this type matches no member.
    /// </summary>
    enum ZlibStreamFlavor { ZLIB = 1950, DEFLATE = 1951, GZIP = 1952 }
    enum BlockState { NeedMore = 0, BlockDone, FinishStarted, FinishDone }
    enum DeflateFlavor { Store, Fast, Slow }
    public enum FlushType { None, Partial, Sync, Full, Finish }
}
