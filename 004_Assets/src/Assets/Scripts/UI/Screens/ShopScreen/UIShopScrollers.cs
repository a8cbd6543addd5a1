/*
 * Groups the shop's category scroller and item scroller under the one object UIShopDetails talks
 * to. Init forgets the last selected item and the current node and initialises both scrollers.
 * UpdateShopLayout keeps the category node and has the category scroller rebuild its entries for
 * it. After its category change tweens, the category scroller calls back into SwitchToNextCategory
 * or OnItemSelected.
 */
using UnityEngine;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.TweenHandling;

namespace Assets.Scripts.UI.Screens.ShopScreen
{ 
	public class UIShopScrollers : MonoBehaviour 
	{
        [SerializeField]
        private UIShopCategoriesScroller m_categoryScroller;
        [SerializeField]
        private UIShopItemScroller m_itemScroller;
        [SerializeField]
        private UIShopDetails m_shopDetails;
        [SerializeField]
        private TweenHandler m_changeLayoutTweenHandler;

        private float m_categoryTweenStartTimeDelay;
        private UIShopBaseItem m_lastSelectedShopItem;

        ShopCategoryNode m_currentDataNode;

        public void Init()
        {
            m_lastSelectedShopItem = null;
            m_currentDataNode = null;
            m_categoryScroller.Init();
            m_itemScroller.Init();
        }


        public void UpdateShopLayout(ShopCategoryNode _currentCategoryContainer, bool _switchToItemScrollerInstant)
        {
            m_currentDataNode = _currentCategoryContainer;
            m_categoryScroller.UpdateData(_currentCategoryContainer);
        }

        public void SetFocusOnChildByIndex(int _index)
        {
        }

        public void OnTapBack()
        {
        }

        public void ResetScroller()
        {
        }

        public void SwitchToNextCategory()
        {
        }

        //******** callback
        private void OnDisable()
        {
        }

        private void OnDestroy()
        {
        }

        private void OnSelectCategoryVerified()
        {
        }

        public void OnItemSelected()
        {
        }
    }
}
