/*
 * A second shop scroller built on an extended wrap container, with the same Init, UpdateData,
 * tweener, focus and reset calls as the category scroller. UIShopScrollers holds it next to the
 * category scroller and calls its Init, while UpdateShopLayout passes the category only to the
 * category scroller.
 */
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.TweenHandling;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.ShopScreen 
{
    public class UIShopItemScroller : MonoBehaviour
    {
        [SerializeField]
        UIExtendedWrapContent m_itemWrapContainer;
        [SerializeField]
        private UIShopScrollers m_parent;

        private ShopCategoryNode m_currentDataNode;


        public void Init()
        {
          
        }
        
        public void UpdateData(ShopCategoryNode _currentCategoryContainer)
        {
        }

        public void AddChildrenToTweener(TweenHandler _handler)
        {
        }

        public void SetFocusOnChildByIndex(int _index)
        {
        }

        public void ResetScroller()
        {
        }

        private void OnDestroy()
        {
        }
        

        private void DestroyWraperContainer(UIExtendedWrapContent _container)
        {
        }

        private void OnUpdateItemWrap(Transform _transform, int _index)
        {
        }

        private void OnItemWrapCreated(Transform _transform)
        {
        }
    }
}
