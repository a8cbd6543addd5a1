namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>An item the player won as a reward: it cannot be sold.</summary>
    public class EquippableTowerItem : AcierProtocol.Item
    {
        /// <summary>
        /// True marks a reward. The flag alone enforces nothing in this class.
        /// </summary>
        public bool IsReward { get; set; }
    }
}
