using System;
using System.Collections.Generic;
using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.ShopScreen;
using SharedBaseLib;
using SharedBaseLib.Core;
using Assets.Scripts.Network.Shop;

namespace Assets.Scripts.UI.Screens.ShopScreen 
{
	public class UIShopDetails : MonoBehaviour 
	{
		[SerializeField]
        private UIExtendedLabel m_shopBranchName; 
        [SerializeField]
        private UIShopScrollers m_shopScrollers;
        [HideInInspector]
        public List<EventDelegate> OnHCItemUpdated;

        private static readonly StringId s_shopTitleName = new StringId("caption_shop");

        private ShopCategoryNode m_rootCategoryContainer;
        private ShopCategoryNode m_currentCategoryContainer;
        private ShopCategoryNode m_nextCategoryContainer;
        private ShopCategoryNode m_hcNextCategoryAfterDataUpdate;
        private UIScreen m_screen;

        public ShopCategoryNode NextCategoryContainer
        {
            set
            {
            }
        }

        public static void OpenAndSetFocusOnItem(ShopBaseNode _node)
        {
        }
        public static void OpenAndSetFocusOnItem(EShopCategory _category)
        {
        }
        public void OpenCategory(EShopCategory _category)
        {
        }
        public void SetFocusOnItem(ShopBaseNode _node)
        {
        }

        private void OnOpenHcCategoryAfterUdate()
        {
        }

        public void UpdateHardCurrencyShopList()
        {
        }

        public void SetNextToCurrentCategory()
        {
        }
        public void SetCurrentCategory(ShopCategoryNode _nextCategory, bool _instant)
        {
        }

        //***************** Callbacks

        private void Awake()
        {
        }
        private void OnDestroy()
        {
        }

        private void OnChangingCategory(ShopCategoryNode _node)
        {
        }

        private void UpdateShopList()
        {
        }

        private void OnScreenInit()
        {
        }

        private void OnScreenActivate()
        {
        }
        private void OnScreenDeActivate()
        {
        }
        private void OnBeforeTapBack()
        {
        }

        private void OnProfileUpdate()
        {
        }

        private void OnProductPricingsReceived(IAsyncResult _asyncResult)
        {
            var response = ControlManager.ShopManager.GetProductPricing(_asyncResult);

            Action<ShopCategoryNode> updateProduct = null;
            updateProduct = _scn =>
            {
                switch (_scn.Category)
                {
                    case EShopCategory.COINS:
                    case EShopCategory.STAGECOINS:
                    case EShopCategory.SKILLTRAINING:
                    case EShopCategory.HIRELING:
                        Log.Warning("Trying to receive ProductPricing items from wrong shop = " + _scn.Category);
                        break;
                    case EShopCategory.Shopcat_HcPackage:
                        break;
                    default:
                        {
                            int numOfEntries = _scn.ItemEntries.Count;
                            for (int i = 0; i < numOfEntries; ++i)
                            {
                                updateProduct(_scn.ItemEntries[i] as ShopCategoryNode);
                            }
                        }
                        break;
                }
            };

            updateProduct(m_rootCategoryContainer);
        }

        private void UpdateHCProductWithAppProductData(ShopCategoryNode _node, ProductPricings _productPricings)
        {
            int numOfItems = Mathf.Min(_node.ItemEntries.Count, _productPricings._ProductList.Length);

            for (int i = 0; i < numOfItems; ++i)
            {
                ShopHCItemNode itemNode = (ShopHCItemNode)_node.ItemEntries[i];
                ProductInfo productInfo = itemNode.ShopBundle._ProductInfoList.Find(_info => _info.Platform == EProductPlatform.IOS);
                ProductPricings.ProductPriceElement productPriceElement = _productPricings.FindProduct(productInfo.ProdId);
                itemNode.ItemCost = productPriceElement.Value;
                itemNode.ItemCurrencyText = productPriceElement.Region;
            }
        }
    }
}
