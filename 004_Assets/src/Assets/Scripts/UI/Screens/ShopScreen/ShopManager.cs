using System;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Shop;

namespace Assets.Scripts.UI.Screens.ShopScreen
{
    /// <summary>The shop's state shared by its screens.</summary>
    public class ShopManager
    {
        /// <summary>Whether the hard currency packages must be fetched again before the shop shows them.</summary>
        public static bool HardCurrencyShopRefreshRequired { get; set; }

        /// <summary>The prices the store answered to a pricing request, or null when it failed.</summary>
        public ProductPricings GetProductPricing(IAsyncResult _asyncResult)
        {
            IAsyncDataResult<ProductPricings> result = (IAsyncDataResult<ProductPricings>)_asyncResult;
            return result.EndGetResult() == null ? result.Result() : null;
        }
    }
}
