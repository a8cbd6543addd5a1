using System.Collections.Generic;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Facebook app events of in-app purchases: the products whose purchases are to be reported.
    /// </summary>
    public static class FacebookAppEvents
    {
        private static readonly HashSet<string> s_purchaseRequestIds = new HashSet<string>();

        /// <summary>
        /// A product id is held once, so a repeated add changes nothing. The lock keeps concurrent
        /// adds from clashing.
        /// </summary>
        public static void FetchPurchaseRequestID(string _productId)
        {
            lock (s_purchaseRequestIds)
            {
                s_purchaseRequestIds.Add(_productId);
            }
        }
    }
}
