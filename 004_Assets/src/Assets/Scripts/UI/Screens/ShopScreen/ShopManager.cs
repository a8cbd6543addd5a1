namespace Assets.Scripts.UI.Screens.ShopScreen
{
    /// <summary>The shop's state shared by its screens.</summary>
    public class ShopManager
    {
        /// <summary>Whether the hard currency packages must be fetched again before the shop shows them.</summary>
        public static bool HardCurrencyShopRefreshRequired { get; set; }
    }
}
