using System;
using LORNEREX.Mobile.Net;

namespace Assets.Scripts.Network {

    /// <summary>
    /// Asynchronous server requests for game monetization.
    /// </summary>
    public interface IInAppPurchaseManagerDataStore
    {
        /// <summary>
        /// Asynchronously get in-app product identifiers, not their prices!
        /// </summary>
        /// <param name="_callback">C# asynchronous callback.</param>
        /// <param name="_scheduler">Call stack callback scheduler.</param>
        /// <param name="_callDepth">Determines whether to call callback now or later.</param>
        void GetProductIdentifiers(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null,
                                   int _callDepth = 5);

        /// <summary>
        /// Asynchronously get pricings for a given collection of product identifiers
        /// </summary>
        /// <param name="_productIds">Collection of product identifiers.</param>
        /// <param name="_callback">C# asynchronous callback.</param>
        /// <param name="_scheduler">Call stack callback scheduler.</param>
        /// <param name="_callDepth">Determines whether to call callback now or later.</param>
        void GetProductPricings(string[] _productIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null,
                                int _callDepth = 5);

        /// <summary>
        /// Initiates a purchase via an in-app shop item.
        /// </summary>
        /// <param name="_productId">The identifier of the product to purchase.</param>
        /// <param name="_callback">C# asynchronous callback.</param>
        /// <param name="_scheduler">Call stack callback scheduler.</param>
        /// <param name="_callDepth">Determines whether to call callback now or later.</param>
        void PurchaseProductFromShop(string _productId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null,
                                     int _callDepth = 0);
    }
}
