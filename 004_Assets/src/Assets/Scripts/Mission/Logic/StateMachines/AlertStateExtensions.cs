namespace Assets.Scripts.Mission.Logic.StateMachines
{
    public static class AlertStateExtensions
    {
        /// <summary>
        /// The notoriety an NPC in this alert state brings to the player (the more alert, the more).
        /// </summary>
        public static float ToNotorietyExperimental(this AlertState _alertState)
        {
            switch (_alertState)
            {
                case AlertState.SUSPECTED:
                    return 1f;
                case AlertState.EXPOSED:
                    return 3f;
                case AlertState.CHASED:
                    return 6f;
                default:
                    return 0f;
            }
        }
    }
}
