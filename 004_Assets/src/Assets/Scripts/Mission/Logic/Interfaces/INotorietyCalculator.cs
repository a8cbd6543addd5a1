namespace Assets.Scripts.Mission.Logic.Interfaces
{
    /// <summary>
    /// Computes the player's notoriety during a mission
    /// </summary>
    public interface INotorietyCalculator
    {
        /// <summary>
        /// Starts the mission's notoriety from nothing
        /// </summary>
        void Initialize();
    }
}
