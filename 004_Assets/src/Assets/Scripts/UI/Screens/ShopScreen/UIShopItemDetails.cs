using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Localization;
using SharedBaseLib;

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
        }

        public override void ResetItemContainer()
        {
        }

        public void OnTapBuyItem()
        {
        }

        private void OnShopItemPurchased()
        {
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
        }

        private void OnDisable()
        {
        }

        private void UpdateItemData()
        {
        }

        private void UpdateItemInfo()
        {
        }

        private void UpdateCurrencyCost(UISprite _sprite, UILabel _label)
        {
           
        }

        private void UpdateHardCurrencyCost(UISprite _sprite, UILabel _label)
        {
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
