namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The game's view of the player.
    /// </summary>
    public class GameController
    {
        /// <summary>
        /// Whether the player is in the mission's world: its entity registered and active.
        /// </summary>
        public bool IsPlayerUnderworld()
        {
            var manager = EntityManager.Instance;
            if (manager == null)
            {
                return false;
            }
            var player = manager.PlayerEntityId.GetEntity();
            return player != null && player.IsActive;
        }
    }
}
