/*
 * Keeps state for buying a shop item. It holds a static bundle shared by all instances, a list of
 * delegates in OnPurchasedEvent, the current bundle, the product cost and a preview flag. Its
 * methods have empty bodies.
 */
using System;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Screens.ShopScreen;

namespace Assets.Scripts.UI.Helpers.Shop
{
    public class UIBuyItemHelper
    {
        /// <summary>
        /// Static, so a single value is shared by every helper and outlives any one of them.
        /// </summary>
        public static ShopBundle LastShopBundleBeforeShop;

        public List<EventDelegate> OnPurchasedEvent;

        private ShopBundle m_shopBundleRef;
        private List<Resource> m_productCost;
        private bool m_isShowingItemPreview;

        public void ShowItemBuyPreview(string _id)
        {
        }

        public void BuyItem(ShopItemNode _shopItem)
        {
        }

        public void Reset()
        {
        }

        private void OnClosePopup()
        {
        }

        private void OnBuyPopupClosed(object _userdata)
        {
        }

        private void OnGoToShopOnClose(object _userdata)
        {
        }

        private void TryBuyProduct(bool _shouldUseHCIfNeeded)
        {
        }

        /// <summary>
        /// Both purchase callbacks match the AsyncCallback signature that SendPurchaseRequest
        /// takes.
        /// </summary>
        private void OnShopHCItemPurchased(IAsyncResult _asyncResult)
        {
        }

        private void OnShopItemPurchased(IAsyncResult _asyncResult)
        {
        }

        private void ResetPopup()
        {
        }

        private void SendPurchaseRequest(AsyncCallback _result)
        {
        }
    }
}
