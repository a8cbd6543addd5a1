/*
 * The shop entry view for a category node. It shows the category's localized name, and when
 * released after a press it opens the category in the UIShopDetails above it in the hierarchy.
 * UpdateData stores the node through the base class before reading it as a ShopCategoryNode.
 */
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Localization;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.ShopScreen 
{
	public class UIShopCategoryDetails : UIShopBaseItem
	{
        [SerializeField]
        private GameObject m_onSelectedTweensGameObject;
        [SerializeField]
        private GameObject m_onFadeOutTweensGameObject;
        [SerializeField]
        private BBTargetedTween m_categoryPressedTween;
        [SerializeField]
        private UIExtendedLabel m_categoryName;
        [SerializeField]
        private UISprite m_categoryBackground;

        public BBTargetedTween[] SelectItemTweens
        {
            get;
            private set;
        }
        public BBTargetedTween[] FadeOutItemTweens
        {
            get;
            private set;
        }

        public override EShopNodeType ShopDataNodeType
        {
            get { return EShopNodeType.Category; }
        }

        public override void UpdateData(ShopBaseNode _baseNode)
        {
            base.UpdateData(_baseNode);
            // The cast throws for a node that is not a category; CreateCategoryItem only hands
            // this view ShopCategoryNode instances.
            UpdateSubCategoryData((ShopCategoryNode)_baseNode);
        }

        protected override void OnAwake()
        {
            
        }
        protected override void OnDestroyItem()
        {
        }

        protected override void OnItemPress(bool _pressed)
        {
            // NGUI sends OnPress with true on touch down and false on release; the release counts
            // as the click.
            if (!_pressed)
            {
                OnItemClicked();
            }
        }
        protected override void OnItemDragStart()
        {
            
        }
        protected override void OnItemClicked()
        {
            // note: opens the category: the shop shows its items
            UIShopDetails details = NGUITools.FindInParents<UIShopDetails>(gameObject);
            // Does nothing when no UIShopDetails is among the parents; otherwise the category
            // opens with _instant false.
            if (details != null)
            {
                details.SetCurrentCategory((ShopCategoryNode)CurrentShopBaseNode, false);
            }
        }

        private void UpdateSubCategoryData(ShopCategoryNode _categoryNode)
        {
            m_categoryName.Text = _categoryNode.NameKey.GetLocalizedString();
        }
    }
}
