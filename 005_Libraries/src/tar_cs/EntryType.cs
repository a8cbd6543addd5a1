namespace tar_cs
{
    /// <summary>
	/// Represents what type of file entry a tar entry is.
	/// </summary>
	public enum EntryType : byte
    {
        /// <summary>
        /// File.
        /// </summary>
	    File = 0,

        /// <summary>
        /// Obolete code for a normal file.
        /// </summary>
	    FileObsolete = (byte)'0',

        /// <summary>
        /// Hard link to a file.
        /// </summary>
	    HardLink = (byte)'1',

        /// <summary>
        /// Symbolic link to a file.
        /// </summary>
	    SymLink = (byte)'2',

        /// <summary>
        /// Character device.
        /// </summary>
	    CharDevice = (byte)'3',

        /// <summary>
        /// Block device.
        /// </summary>
	    BlockDevice = (byte)'4',

        /// <summary>
        /// Directory.
        /// </summary>
	    Directory = (byte)'5',

        /// <summary>
        /// Named pipe.
        /// </summary>
	    Fifo = (byte)'6'
    }
}
