/*
 * Static bridge to native iOS store functions linked into the app binary through __Internal
 * imports; each public method forwards its arguments unchanged. Answers arrive later as messages
 * to the game object named through SetNativeGameObjectName, and they are matched to requests by
 * the token passed in.
 */
using System.Runtime.InteropServices;

namespace Assets.Scripts.Network.Shop
{
    public class ShopIOS
    {
		#region EXTERN	
        [DllImport("__Internal")]
        private static extern void _SetGameObjectName(string _gameObjectName);

        [DllImport("__Internal")]
        private static extern void _SetApplicationUsername(string _applicationUsername);

        /// <summary>
        /// The product IDs are marshalled as an array of C strings whose length native code reads
        /// from the third argument (SizeParamIndex=2), so productCount must equal the array length.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void _RequestProductFromStore(
			int requestToken, 
			[MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr, SizeParamIndex=2)]
			string[] productIDs, 
			int productCount
		);

        [DllImport("__Internal")]
        private static extern void _BuyProduct(int _requestToken, string _productIDToBuy);

        [DllImport("__Internal")]
        private static extern void _RemoveTransactionFromQueue(string transactionId);
		#endregion
		
		#region IOSSHOPBASE
		public static void SetNativeGameObjectName(string _gameObjectName)
		{
			_SetGameObjectName(_gameObjectName);
		}
		
        public static void SetApplicationUsername(string _applicationUsername)
        {
			_SetApplicationUsername(_applicationUsername);
        }
		
		public static void RequestProductFromStore(int _requestToken, string[] productIDs, int productCount)
		{
			_RequestProductFromStore(_requestToken, productIDs, productCount);
		}

        public static void BuyProduct(int _requestToken, string _productIDToBuy) {
            _BuyProduct(_requestToken, _productIDToBuy);
        }

        /// <summary>
        /// Called from FinishTransaction once the server has answered the receipt verification,
        /// whether or not it succeeded.
        /// </summary>
        public static void RemoveTransactionFromQueue(string _transactionId)
        {
            _RemoveTransactionFromQueue(_transactionId);
        }
		#endregion
    }
}
