/*
 * The shop entry view for an item node. It shows the bundle's localized name and a price: the
 * bundle's first resource cost, or for a hard-currency item the cost and currency text set on the
 * node. The buy button is wired while the object is enabled. A tap buys a hard-currency item
 * through PurchaseProductFromShop and any other item through PurchaseInGameShopItem. When either
 * answers, the profile manager's onProfileUpdate delegates run.
 */
using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Localization;
using SharedBaseLib;
using ProfileManager = Assets.Scripts.UI.State.ProfileManager.ProfileManager;

namespace Assets.Scripts.UI.Screens.ShopScreen 
{
	public class UIShopItemDetails : UIShopBaseItem
	{
		[SerializeField]
		private BBTargetedTween m_toggleItemInfoTween;
        [SerializeField]
        private BBTargetedTween m_pressedTween;
        [SerializeField]
        private UIWidget m_infoOpenIndicator;
        [SerializeField]
        private UIWidget m_infoCloseIndicator;
        [SerializeField]
		private UIExtendedLabel m_itemName;
        [SerializeField]
        private UISprite m_itemOverlaySprite;

        #region Item Container
        [SerializeField]
        private GameObject m_itemMainContainer;
        [SerializeField]
        private UIPortraitTexture m_itemTexture;
        [SerializeField]
        private UISprite m_currencySprite;
        [SerializeField]
		private UIExtendedLabel m_currencyValue;
        [SerializeField]
        private UIWidget m_numOfItemsContainer;
        [SerializeField]
        private UISprite m_numOfItemCurrencyIcon;
        [SerializeField]
        private UIExtendedLabel m_numOfItems;

        [SerializeField]
        private UIWidget m_discountContainer;
        [SerializeField]
        private UIExtendedLabel m_discountTimer;
        [SerializeField]
        private UIExtendedLabel m_discountValue;
        #endregion

        #region Item Info Container
        [SerializeField]
        private GameObject m_itemInfoContainer;
        [SerializeField]
        private UIExtendedLabel m_infoDescriptionText;
        [SerializeField]
        private UIAlignmentBox m_infoCurrencyAlignmentBox;
        [SerializeField]
        private UIWidget m_infoCurrencyIconContainer;
        [SerializeField]
        private UISprite m_infoCurrencySprite;
        [SerializeField]
        private UIExtendedLabel m_infoCurrencyValue;
        #endregion

        [SerializeField]
        private UIAlignmentBox m_buttonAlignmentBox;
        [SerializeField]
        private UISprite m_buyButton;
        [SerializeField]
        private UISprite m_giftButton;


        private bool m_hasClosingItemTweenStarted = false;
        private bool m_reverseToggleTweenOnNextUpdate = false;

        private EShopItemViewType m_shopItemViewTypeShown;
        private EShopItemViewType m_nextShopItemViewType;

        private ShopItemNode m_itemNodeData;
        private StringMapper m_bundleStringMapper;

        public EShopItemViewType NextShopItemViewType
        {
            set
            {
            }
        }

        private EShopItemViewType ShopItemViewTypeShown
        {
            set
            {
            }
        }

        public override EShopNodeType ShopDataNodeType
        {
            get { return EShopNodeType.Item; }
        }

        public override void UpdateData(ShopBaseNode _baseNode)
        {
            base.UpdateData(_baseNode);
            // The cast requires an item node; CreateCategoryItem gives this view every node that
            // is not a category.
            m_itemNodeData = (ShopItemNode)_baseNode;
            UpdateItemData();
        }

        public override void ResetItemContainer()
        {
        }

        public void OnTapBuyItem()
        {
            // note: an in-game bundle is bought with the game's currencies; a hard-currency package is an in-app product of the store
            ShopHCItemNode hcItem = m_itemNodeData as ShopHCItemNode;
            if (hcItem != null)
            {
                // Both purchase callbacks ignore the result and raise the profile update in any
                // case.
                ProfileManager.Instance.PurchaseProductFromShop(m_itemNodeData.ShopBundle.id, _result => OnShopItemPurchased());
            }
            else
            {
                ProfileManager.Instance.PurchaseInGameShopItem(m_itemNodeData.ShopBundle.id, _result => OnShopItemPurchased());
            }
        }

        private void OnShopItemPurchased()
        {
            // note: the answer's profile is the profile now: the screens that show it update
            if (ProfileManager.Instance.onProfileUpdate != null)
            {
                EventDelegate.Execute(ProfileManager.Instance.onProfileUpdate);
            }
        }

        protected override void OnItemPress(bool _pressed)
        {
        }
        protected override void OnItemDragStart()
        {
        }
        protected override void OnItemClicked()
        {
        }

        private void OnEnable()
        {
            // Paired with the removal in OnDisable, so the buy handler is registered only while
            // the view is enabled.
            m_buyButton.GetComponent<UIButton>().SafeAddOnClickDelegate(OnTapBuyItem);
        }

        private void OnDisable()
        {
            m_buyButton.GetComponent<UIButton>().SafeRemoveOnClickDelegate(OnTapBuyItem);
        }

        private void UpdateItemData()
        {
            ShopBundle bundle = m_itemNodeData.ShopBundle;
            // Without a name key the bundle id is shown; otherwise the key's neutral text is used
            // as the string id to localize.
            m_itemName.Text = bundle.nameLangKey != null ? new StringId(bundle.nameLangKey.neutral).GetLocalizedString() : bundle.id;
            // Hard-currency items show the store price held on the node; all others show the
            // bundle's own cost.
            if (m_itemNodeData is ShopHCItemNode)
            {
                UpdateHardCurrencyCost(m_currencySprite, m_currencyValue);
            }
            else
            {
                UpdateCurrencyCost(m_currencySprite, m_currencyValue);
            }
        }

        private void UpdateItemInfo()
        {
        }

        private void UpdateCurrencyCost(UISprite _sprite, UILabel _label)
        {
            // Only the first resource counts: a bundle costing 100 of one resource and 5 of
            // another shows 100 with the first resource's sprite. No costs, or an empty list,
            // blanks both.
            Resource cost = m_itemNodeData.ShopBundle.costs == null || m_itemNodeData.ShopBundle.costs.resources.Count == 0 ? null : m_itemNodeData.ShopBundle.costs.resources[0];
            // The sprite is named after the resource type's enum name.
            _sprite.spriteName = cost == null ? "" : cost.type.ToString();
            _label.text = cost == null ? "" : cost.amount.ToString();
        }

        private void UpdateHardCurrencyCost(UISprite _sprite, UILabel _label)
        {
            // The cast requires a hard-currency node, which UpdateItemData checks before calling.
            ShopHCItemNode hcItem = (ShopHCItemNode)m_itemNodeData;
            _sprite.spriteName = "";
            // ItemCost 199 with currency text EUR gives 199 EUR; before pricing is set the label
            // reads 0 followed by a space, since a null string concatenates as empty.
            _label.text = hcItem.ItemCost + " " + hcItem.ItemCurrencyText;
        }

        private void SetShopTypeVisibility(EShopItemViewType _shopItemViewType, bool _visible)
        {
        }


        private void OnTweenFinished()
        {
        
        }

        private void LateUpdate()
        {
        }
    }
}
