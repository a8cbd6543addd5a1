/*
 * Builds the shop's category tree from the static shop tables and drives which category the
 * scrollers show. It hooks into the parent UIScreen: on init the scrollers are set up, and on
 * enter the tree is built once the statics are there and a category is opened. A profile-load
 * listener is held from enter until exit. SetCurrentCategory is the only place the current
 * category changes. It updates the branch title and hands the node to
 * UIShopScrollers.UpdateShopLayout, and the category views, OpenCategory and
 * SetNextToCurrentCategory all go through it.
 */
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
using Assets.Scripts.UI.Database;
using Assets.Scripts.UI.State;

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

        /// <summary>
        /// Root of the tree UpdateShopList builds; its title is the shop caption rather than a
        /// category name.
        /// </summary>
        private ShopCategoryNode m_rootCategoryContainer;
        private ShopCategoryNode m_currentCategoryContainer;
        private ShopCategoryNode m_nextCategoryContainer;
        /// <summary>
        /// Pending target that wins over m_nextCategoryContainer when the screen is entered; both
        /// are cleared there.
        /// </summary>
        private ShopCategoryNode m_hcNextCategoryAfterDataUpdate;
        private UIScreen m_screen;

        public ShopCategoryNode NextCategoryContainer
        {
            set
            {
                m_nextCategoryContainer = value;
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
            if (m_rootCategoryContainer == null)
            {
                UpdateShopList();
            }
            // Only the root's direct children are searched, so an unknown or nested category does
            // nothing.
            ShopCategoryNode category = m_rootCategoryContainer.ItemEntries == null ? null
                : m_rootCategoryContainer.ItemEntries.Find(_node => _node is ShopCategoryNode && ((ShopCategoryNode)_node).Category == _category) as ShopCategoryNode;
            if (category != null)
            {
                SetCurrentCategory(category, false);
            }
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
            if (m_nextCategoryContainer != null)
            {
                SetCurrentCategory(m_nextCategoryContainer, false);
                m_nextCategoryContainer = null;
            }
        }
        public void SetCurrentCategory(ShopCategoryNode _nextCategory, bool _instant)
        {
            m_currentCategoryContainer = _nextCategory;
            m_shopBranchName.Text = _nextCategory == m_rootCategoryContainer ? s_shopTitleName.GetLocalizedString() : _nextCategory.NameKey.GetLocalizedString();
            m_shopScrollers.UpdateShopLayout(_nextCategory, _instant);
        }

        //***************** Callbacks

        private void Awake()
        {
            // The screen must be a parent at Awake; OnDestroy uses the same stored screen to
            // remove the three handlers added here.
            m_screen = NGUITools.FindInParents<UIScreen>(gameObject);
            EventDelegate.Add(m_screen.onInit, OnScreenInit);
            EventDelegate.Add(m_screen.onEnter, OnScreenActivate);
            EventDelegate.Add(m_screen.onExit, OnScreenDeActivate);
        }
        private void OnDestroy()
        {
            EventDelegate.Remove(m_screen.onInit, OnScreenInit);
            EventDelegate.Remove(m_screen.onEnter, OnScreenActivate);
            EventDelegate.Remove(m_screen.onExit, OnScreenDeActivate);
        }

        private void OnChangingCategory(ShopCategoryNode _node)
        {
        }

        private void UpdateShopList()
        {
            // note: the shop's tree: a category per shop category of the statics' shop tables, holding its enabled bundles by position
            m_rootCategoryContainer = new ShopCategoryNode { NameKey = s_shopTitleName, ItemEntries = new BBList<ShopBaseNode>() };
            TemplateManager templates = GuiDatabaseManager.TemplateManager;
            // The regular and hard-currency tables feed one tree; a missing table is skipped.
            foreach (ShopTable table in new[] { templates.ShopTable, templates.HCShopTable })
            {
                if (table == null)
                {
                    continue;
                }
                foreach (ShopBundle bundle in table.bundles)
                {
                    if (!bundle.enabled)
                    {
                        continue;
                    }
                    // The cast holds because this loop only ever inserts category nodes into the
                    // root.
                    ShopCategoryNode category = m_rootCategoryContainer.ItemEntries.Find(_node => ((ShopCategoryNode)_node).Category == bundle.category) as ShopCategoryNode;
                    if (category == null)
                    {
                        // A category is made at its first enabled bundle and sorted by its enum
                        // value: categories with values 3 and 1, met in that order, are listed
                        // with 1 first.
                        category = new ShopCategoryNode { Category = bundle.category, SortID = (int)bundle.category,
                            NameKey = new StringId("shop", bundle.category.ToString()), ItemIconName = bundle.category.ToString() };
                        m_rootCategoryContainer.InsertNode(category);
                    }
                    // Hard-currency package bundles become ShopHCItemNode, so the item view shows
                    // ItemCost and ItemCurrencyText instead of the bundle's costs.
                    ShopItemNode item = bundle.category == EShopCategory.Shopcat_HcPackage ? new ShopHCItemNode() : new ShopItemNode();
                    item.ShopBundle = bundle;
                    item.SortID = (int)bundle.position;
                    category.InsertNode(item);
                }
            }
        }

        private void OnScreenInit()
        {
            m_shopScrollers.Init();
        }

        private void OnScreenActivate()
        {
            // With no shop table yet and a profile manager present, the statics are requested and
            // this method runs again on the answer, but only while the screen is still active.
            // Without a profile manager, the tree is built from whatever tables are there.
            if (GuiDatabaseManager.TemplateManager.ShopTable == null && State.ProfileManager.ProfileManager.Instance != null)
            {
                // note: the shop tables come with the statics; the shop shows once they are in
                State.ProfileManager.ProfileManager.Instance.GetStatics(_result => { if (m_screen.gameObject.activeInHierarchy) { OnScreenActivate(); } });
                return;
            }
            UpdateShopList();
            // Paired with the removal on exit, so profile loads redraw the shop only while it is
            // shown.
            AppCache.Instance.UserHandler.AddOnProfileLoadListener(OnProfileUpdate);
            // Opens the pending hard-currency target if there is one, else the category set
            // through NextCategoryContainer, else the root, with _instant true; both pending
            // values are then cleared.
            SetCurrentCategory(m_hcNextCategoryAfterDataUpdate ?? m_nextCategoryContainer ?? m_rootCategoryContainer, true);
            m_hcNextCategoryAfterDataUpdate = null;
            m_nextCategoryContainer = null;
        }
        private void OnScreenDeActivate()
        {
            AppCache.Instance.UserHandler.RemoveOnProfileLoadListener(OnProfileUpdate);
        }
        private void OnBeforeTapBack()
        {
            // Moves one level up; at the root, whose ParentNode is null, nothing happens.
            if (m_currentCategoryContainer != null && m_currentCategoryContainer.ParentNode != null)
            {
                SetCurrentCategory(m_currentCategoryContainer.ParentNode, false);
            }
        }

        private void OnProfileUpdate()
        {
            if (m_currentCategoryContainer != null)
            {
                m_shopScrollers.UpdateShopLayout(m_currentCategoryContainer, true);
            }
        }

        private void OnProductPricingsReceived(IAsyncResult _asyncResult)
        {
            var response = ControlManager.ShopManager.GetProductPricing(_asyncResult);

            // Declared before it is assigned so the lambda can call itself.
            Action<ShopCategoryNode> updateProduct = null;
            updateProduct = _scn =>
            {
                // Walks the tree from the root. The listed in-game categories only log a warning,
                // the hard-currency package category is left alone here, and any other category
                // recurses into its entries, read as categories.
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
            // Pairs entries and products by count only: with 4 entries and 3 products, entries 0
            // to 2 are priced and entry 3 keeps what it had.
            int numOfItems = Mathf.Min(_node.ItemEntries.Count, _productPricings._ProductList.Length);

            for (int i = 0; i < numOfItems; ++i)
            {
                ShopHCItemNode itemNode = (ShopHCItemNode)_node.ItemEntries[i];
                // Each entry's iOS product id is looked up in the pricing list, whose value and
                // region become the node's cost and currency text; every entry here must be a
                // ShopHCItemNode.
                ProductInfo productInfo = itemNode.ShopBundle._ProductInfoList.Find(_info => _info.Platform == EProductPlatform.IOS);
                ProductPricings.ProductPriceElement productPriceElement = _productPricings.FindProduct(productInfo.ProdId);
                itemNode.ItemCost = productPriceElement.Value;
                itemNode.ItemCurrencyText = productPriceElement.Region;
            }
        }
    }
}
