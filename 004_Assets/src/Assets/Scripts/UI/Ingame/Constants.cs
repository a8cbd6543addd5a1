namespace Assets.Scripts.UI.Ingame
{
    public static class Constants
    {
        public static readonly string TextPoolTag;
        public static readonly string IconPoolTag = null;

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
