namespace Database
{
    /// <summary>The module that failed to load (see <see cref="UnsupportedModuleException"/>).</summary>
    public enum EModuleKind
    {
        /// <summary>
        /// Used when an entry in lod.database has a class type but no id after it.
        /// </summary>
        GameDB_UBCO
    }
}
