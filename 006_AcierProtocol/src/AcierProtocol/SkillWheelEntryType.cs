namespace AcierProtocol
{
    /// <summary>The kind of a skill wheel entry.</summary>
    public enum SkillWheelEntryType
    {
        /// <summary>
        /// Value 0, so a default-initialized entry type is Gadget.
        /// </summary>
        eSkillWheelEntryType_Gadget
    }
}
