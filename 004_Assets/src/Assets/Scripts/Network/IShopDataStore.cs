/*
 * Declares the contract for the component that handles native store purchases and product data.
 * Because it extends INativeShopMessageHandler, each implementation also receives native shop
 * messages as JSON strings. The lookups, BuyProduct and VerifyReceipt return typed async results
 * as well as taking a callback. SendReceipt returns nothing, so its outcome reaches the caller
 * only through its callback.
 */
using AcierProtocol;
using Assets.Scripts.Network.Shop;
using LORNEREX.Mobile.Net;
using System;

namespace Assets.Scripts.Network
{
	public interface IShopDataStore : INativeShopMessageHandler
	{
		void Update();

		void SetGameObjectName(string _gameObjectName);

		void SetApplicationUsername(string _applicationUsername);

		void FinishTransaction(string _transactionId);

		IAsyncDataResult<ProductPricings> GetProductPricings(string[] _productIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		IAsyncDataResult<GetProductIdentifierResponse> GetProductIdentifiers(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void SendReceipt(string _transactionId, string _receiptData, string _currencyCode, string _cost, string _formattedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		IAsyncDataResult<VerifyReceiptResponse> BuyProduct(string _productId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		IAsyncDataResult<VerifyReceiptResponse> VerifyReceipt(string _transactionId, string _receiptData, string _currencyCode, string _cost, string _formattedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
	}
}
