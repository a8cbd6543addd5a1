using System;

namespace tar_cs
{
    /// <summary>
    /// Only FileName, SizeInBytes and HeaderSize can be read. Mode, the user and group fields,
    /// LastModification and EntryType are set-only, so code holding this interface cannot read them
    /// back.
    /// </summary>
    public interface ITarHeader
    {
        /// <summary>
        /// File name of entry.
        /// </summary>
        String FileName { get; set; }

        /// <summary>
        /// Permission mode
        /// </summary>
        Int32 Mode { set; }

        /// <summary>
        /// User ID.
        /// </summary>
        Int32 UserId { set; }

        /// <summary>
        /// User name
        /// </summary>
        String UserName { set; }

        /// <summary>
        /// Group ID.
        /// </summary>
        Int32 GroupId { set; }

        /// <summary>
        /// Group name.
        /// </summary>
        String GroupName { set; }

        /// <summary>
        /// Size in bytes.
        /// </summary>
        /// <remarks>64-bit version of the size attribute used in UStar and GNU</remarks>
        Int64 SizeInBytes { get; set; }

        /// <summary>
        /// Time of last modification.
        /// </summary>
        DateTime LastModification { set; }

        /// <summary>
        /// Size of header.
        /// </summary>
        Int32 HeaderSize { get; }

        /// <summary>
        /// Type of entry.
        /// </summary>
        EntryType EntryType { set; }
    }
}
