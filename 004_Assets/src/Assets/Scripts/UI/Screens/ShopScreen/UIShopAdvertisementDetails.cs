/*
 * The shop entry view for an advertisement node. Its ShopDataNodeType reports Advertisement, the
 * value UIShopCategoriesScroller compares to choose among a template's views. Serialized labels
 * and sprites hold the ad's title, discount, timer, item name and costs. The select and fade-out
 * tween arrays are readable from outside but set only inside the class.
 */
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using AcierProtocol;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.ShopScreen
{
    public class UIShopAdvertisementDetails : UIShopBaseItem
    {
        [SerializeField]
        private GameObject m_onSelectedTweensGameObject;
        [SerializeField]
        private GameObject m_onFadeOutTweensGameObject;
        [SerializeField]
        private BBTargetedTween m_pressedTween;
        [SerializeField]
        private UIExtendedLabel m_addTitle;
        [SerializeField]
        private UIExtendedLabel m_discountValue;
        [SerializeField]
        private UIExtendedLabel m_discountTimer;
        [SerializeField]
        private UISprite m_itemValueIcon;
        [SerializeField]
        private UIExtendedLabel m_itemName;
        [SerializeField]
        private UIExtendedLabel m_itemCost;
        [SerializeField]
        private UIExtendedLabel m_itemOldCost;

        public BBTargetedTween[] SelectTweens
        {
            get;
            private set;
        }
        public BBTargetedTween[] FadeOutTweens
        {
            get;
            private set;
        }

        private ShopItemNode m_itemNodeData;
        private bool m_isActive;


        public bool IsActive
        {
            set
            {
            }
        }

        public override EShopNodeType ShopDataNodeType
        {
            // CreateCategoryItem only asks for Category or Item, so an advertisement view inside
            // the entry template is always switched off there.
            get { return EShopNodeType.Advertisement; }
        }
        

        public override void UpdateData(ShopBaseNode _baseNode)
        {
        }

        protected override void OnAwake()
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

        private void UpdateItemData()
        {
        }
    }
}
