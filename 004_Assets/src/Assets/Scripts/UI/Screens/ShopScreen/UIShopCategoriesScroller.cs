/*
 * Lists the entries of the current shop category in a table inside a scroll view. UpdateData
 * stores the category node and rebuilds the list. The views made before are destroyed with their
 * parent objects, and each child node gets a fresh copy of the entry template, whose view for the
 * node's kind stays active and receives the node. SetFocusOnChildByIndex records an index and
 * repositions the table, listening for its aggregated reposition. After the category change
 * tweens, a hard-currency category due for a refresh hands over to the parent's next category; any
 * other category is rebuilt and reported to the parent.
 */
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.TweenHandling;
using Assets.Scripts.UI.Utils;
using SharedBaseLib;
using SharedBaseLib.Core;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI.Localization;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.ShopScreen 
{
    public class UIShopCategoriesScroller : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_categoryItemTemplet;
        [SerializeField]
        private UIScrollView m_scrollView;
        [SerializeField]
        private UIExtendedTable m_itemsTable;
        [SerializeField]
        private UITable m_mainTable;
        [SerializeField]
        private UIShopScrollers m_parent;
        [SerializeField]
        private TweenHandler m_tweenHandler;
        [SerializeField]
        private UIFocusChildInScrollView m_focusChildInScrollView;
        [SerializeField]
        private UIShopAdvertisementDetails m_advertisementDetails;

        /// <summary>
        /// Focus request kept for the table's reposition callback: the flag and the index, which
        /// already counts the description object.
        /// </summary>
        private bool m_isWaitingForLayout;
        private int m_itemIndexToFocusAfterLayoutUpdate;

        private ShopCategoryNode m_currentDataNode;
        /// <summary>
        /// Views made by CreateCategoryItem. A rebuild destroys each view's parent object, so a
        /// view must sit directly under its template copy.
        /// </summary>
        private readonly List<UIShopBaseItem> m_itemCreated = new List<UIShopBaseItem>();


        public void Init()
        {
          
        }

        public void UpdateAdvertisement(ShopItemNode _adItem)
        {
        }

        public void UpdateData(ShopCategoryNode _currentCategoryContainer)
        {
            m_currentDataNode = _currentCategoryContainer;
            CreateAndUpdateShopItems();
        }

        public void AddChildrenToTweener(TweenHandler _handler)
        {
        }

        public void StartSelectNewCategory(UIShopBaseItem _selectedCategoryDetails)
        {
        }
        public void ClearCategoryChangeCallback()
        {
        }

        public void SetFocusOnChildByIndex(int _index)
        {
            // With _index 0 the focus goes to table child 1.
            _index++;//description object is in table so index needs to be increased
            m_isWaitingForLayout = true;
            m_itemIndexToFocusAfterLayoutUpdate = _index;
            // Unsubscribing first keeps one handler when focus is asked for again before the
            // reposition ends.
            m_itemsTable.OnAggregatedRepositionFinished -= OnRepositionItemTable;
            m_itemsTable.OnAggregatedRepositionFinished += OnRepositionItemTable;
            m_itemsTable.Reposition();
        }

        public void ResetScroller()
        {
            if (m_advertisementDetails != null)
                m_advertisementDetails.IsActive = true;
            else
                Debug.LogWarning("UIShopCategoriesScroller: m_advertisementDetails reference not broken", this.gameObject);

            m_scrollView.ResetPosition();
        }

        //*********************************  Callbacks
        private void OnDisable()
        {
        }

        private void OnDestroy()
        {
        }

        private void OnChangeCategoryTweensFinished()
        {
            Debug.Log(LogHelpers.CreateMethodCallString(this, ""));
            // Only for the hard-currency package category with ShopManager's refresh flag set. The
            // flag is cleared before the parent switches on, so a later pass here rebuilds as
            // usual.
            if (m_currentDataNode.Category == EShopCategory.Shopcat_HcPackage && ShopManager.HardCurrencyShopRefreshRequired)
            {
                ShopManager.HardCurrencyShopRefreshRequired = false;
                m_parent.SwitchToNextCategory();
            }
            else
            {
                //Create items and update them
                CreateAndUpdateShopItems();

                m_parent.OnItemSelected();
            }
        }

        private void CreateAndUpdateShopItems()
        {
            foreach (UIShopBaseItem item in m_itemCreated)
            {
                // Destroyed Unity objects compare equal to null, so views already gone with their
                // objects are skipped.
                if (item != null)
                {
                    Object.Destroy(item.transform.parent.gameObject);
                }
            }
            m_itemCreated.Clear();
            List<ShopBaseNode> entries = m_currentDataNode.ItemEntries ?? new List<ShopBaseNode>();
            CreateCategoryItem(entries.Count, entries, 0);
            m_itemsTable.Reposition();
        }

        private void OnRepositionItemTable()
        {
        }

        private void OnRepositionmMainTable()
        {
        }

        /// <summary>
        /// _indexOffset lets a call fill from inside the list: offset 2 with count 3 takes nodes 2,
        /// 3 and 4.
        /// </summary>
        private void CreateCategoryItem(int _newItemCount, List<ShopBaseNode> _shopData, int _indexOffset)
        {
            // note: the template holds the view of a category and the view of an item; the node's kind picks one
            for (int i = 0; i < _newItemCount; ++i)
            {
                ShopBaseNode data = _shopData[_indexOffset + i];
                GameObject entry = NGUITools.AddChild(m_itemsTable.gameObject, m_categoryItemTemplet);
                entry.SetActive(true);
                // A ShopCategoryNode asks for the category view; every other node, ShopHCItemNode
                // included, asks for the item view.
                UIShopBaseItem.EShopNodeType kind = data is ShopCategoryNode ? UIShopBaseItem.EShopNodeType.Category : UIShopBaseItem.EShopNodeType.Item;
                UIShopBaseItem shopItem = null;
                // Inactive children are searched too. Each matching view is switched on and the
                // last one found gets the node, so the template must hold a view of each kind or
                // shopItem stays null.
                foreach (UIShopBaseItem view in entry.GetComponentsInChildren<UIShopBaseItem>(true))
                {
                    bool fits = view.ShopDataNodeType == kind;
                    view.gameObject.SetActive(fits);
                    if (fits)
                    {
                        shopItem = view;
                    }
                }
                // Names the copy after the category, or after the bundle id for any other node,
                // which is cast to ShopItemNode here.
                entry.name = data is ShopCategoryNode ? ((ShopCategoryNode)data).Category.ToString() : ((ShopItemNode)data).ShopBundle.id;
                UpdateShopItem(shopItem, data, _indexOffset + i);
            }
        }
        private void UpdateShopItem(UIShopBaseItem _shopItem, ShopBaseNode _data, int _startOrder)
        {
            _shopItem.UpdateData(_data);
            m_itemCreated.Add(_shopItem);
        }
    }
}
