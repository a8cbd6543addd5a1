namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The budgets the game's frame time is shared in: work is scheduled in one of them.
    /// </summary>
    public static class TimeBudgetManager
    {
        public enum EType
        {
            UI,
            Exit
        }
    }
}
