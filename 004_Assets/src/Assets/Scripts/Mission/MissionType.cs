using AcierProtocol;

namespace Assets.Scripts.Mission
{
    /// <summary>
    /// The kinds of missions by their short names.
    /// </summary>
    public static class MissionType
    {
        /// <summary>
        /// Constants, so they can be used in switch cases and attribute arguments.
        /// </summary>
        public const EMissionType Animus = EMissionType.Animus_EMissionType;
        public const EMissionType Mission = EMissionType.Mission_EMissionType;
    }
}
