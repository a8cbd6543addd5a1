namespace Assets.Scripts.UI.Screens.ShopScreen
{
    /// <summary>The managers the shop screens reach by name.</summary>
    public static class ControlManager
    {
        private static readonly ShopManager s_shopManager = new ShopManager();

        /// <summary>The shop's state shared by its screens.</summary>
        public static ShopManager ShopManager
        {
            get { return s_shopManager; }
        }
    }
}
