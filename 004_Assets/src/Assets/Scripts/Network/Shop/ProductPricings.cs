using System;

namespace Assets.Scripts.Network.Shop
{
    /// <summary>
    /// Prices of in-app products, as the native store answers them.
    /// </summary>
    public class ProductPricings
    {
        /// <summary>The price of one product in the player's store region.</summary>
        public class ProductPriceElement
        {
            public string ProductId;
            public long Value;
            public string Region;
        }

        /// <summary>
        /// Starts empty rather than null, so FindProduct returns null instead of throwing before
        /// the store answers.
        /// </summary>
        public ProductPriceElement[] _ProductList = new ProductPriceElement[0];

        /// <summary>The price of the product of this id, or null when the store did not price it.</summary>
        public ProductPriceElement FindProduct(string _productId)
        {
            return Array.Find(_ProductList, _element => _element.ProductId == _productId);
        }
    }
}
