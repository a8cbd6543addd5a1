using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.ScreenManager.Screens.Missions
{
    /// <summary>
    /// Queues the requests for the hirelings' items while the hireling screen is open.
    /// </summary>
    public class ShipNetworkHelper : BehaviourSingleton<ShipNetworkHelper>
    {
        /// <summary>Whether the hirelings' items are being queued.</summary>
        public bool IsQueuingHirelingsItems { get; private set; }

        /// <summary>Stops queuing the hirelings' items (the screen closes).</summary>
        public void StopQueuingHirelingsItems()
        {
            IsQueuingHirelingsItems = false;
        }
    }
}
