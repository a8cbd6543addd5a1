namespace Assets.Scripts.UI.Ingame
{
    public static class Constants
    {
        /// <summary>
        /// Both tags are null in this class.
        /// </summary>
        public static readonly string TextPoolTag;
        public static readonly string IconPoolTag = null;

        /// <summary>
        /// The skill wheel's settings.
        /// </summary>
        public static class SkillConstants
        {
            /// <summary>The depth of the wheel's open button while it is pressed (drawn over the wheel).</summary>
            public const int c_MaximumControTransparencyValue = 10;
            /// <summary>The depth of the wheel's open button when released.</summary>
            public const int c_MinimumControlTransparencyValue = 0;
        }

        /// <summary>
        /// Count must stay last so it equals the number of priorities.
        /// </summary>
        public enum EntityIconPriorities
        {
            Default,
            AwarenessIcon,
            ConditionIcon,
            ConditionOverwriteIcon,
            CombatIcon,
            ApproachIcon,
            SelectionIcon,
            NpcInteraction,
            DisableReason,
            Count
        }
    }
}
