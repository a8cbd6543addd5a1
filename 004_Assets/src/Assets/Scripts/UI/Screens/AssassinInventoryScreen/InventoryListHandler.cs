/*
 * Feeds an item list into a wrapping scroll view that reuses row objects. Each time a row is bound
 * to an index, it is filled from m_items and ItemUpdate is raised. New rows get a click handler
 * and, when compare data exists, are compared with the item stored for their category. A click on
 * a row holding an item records that item as the selection and runs onSelectionChange.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using ScreenDimentionsUtils = Assets.Scripts.UI.Layout.ScreenDimentionsUtils;
using UIDimensions = Assets.Scripts.UI.Layout.ScreenDimentionsUtils.Dimensions;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class InventoryListHandler : MonoBehaviour
    {
        [SerializeField]
        UIExtendedWrapContent m_wrapper;

        [SerializeField]
        BoxCollider m_filterButtonCollider;

        [SerializeField]
        UIButton m_filterButton;

        [SerializeField]
        UILabel m_Label;

        [SerializeField]
        UISprite m_Highlight;

        [SerializeField]
        UIButton m_FilterButton;


        [SerializeField]
        UISprite m_filterEyeButton;

        public List<EventDelegate> onSelectionChange;

        public event UIExtendedWrapContent.OnUpdateItemDelegate ItemUpdate;

        public bool FilterActive { get; private set; }

        private AcierProtocol.Item m_selectedItem;

        private List<AcierProtocol.Item> m_items;
        private bool m_filterHiddenItems;

        /// <summary>
        /// Maps each category to the item to compare against. It stays null until a row finds an
        /// equipped match, and callers reset it to null after reloads.
        /// </summary>
        public Dictionary<AcierProtocol.Item.EItemCategory, AcierProtocol.Item> CompareItems;

        /// <summary>The item selected in the list, or null.</summary>
        public AcierProtocol.Item SelectedItem
        {
            get { return m_selectedItem; }
        }

        public void ClearSelection()
        {
            m_selectedItem = null;
        }

        public void OnScreenInit()
        {
        }

        private void OnItemUpdated(Transform _transform, int _index)
        {
            // _index indexes m_items, so the wrapper has to be initialised with this same list's
            // count.
            _transform.GetComponent<InventoryListItemHandler>().Init(m_items[_index]);
            if (ItemUpdate != null)
                ItemUpdate(_transform, _index);
        }

        private void OnItemCreated(Transform _transform)
        {
            EventDelegate.Add(_transform.GetComponent<InventoryListItemHandler>().onClick, OnItemSelected);
            // A category with no entry passes null, and the row's compare state then stays
            // unchanged.
            if (CompareItems != null)
                Compare(_transform.GetComponent<InventoryListItemHandler>(), _transform.GetComponent<InventoryListItemHandler>().Item);
        }

        private void Compare(InventoryListItemHandler _handler, AcierProtocol.Item _item)
        {
            AcierProtocol.Item compareItem;

            CompareItems.TryGetValue(_item.category, out compareItem);
               _handler.Compare(compareItem);
        }



        public void Init(List<AcierProtocol.Item> _items, bool _filterActive)
        {
            m_filterHiddenItems = _filterActive;
            m_items = _items;
            // The wrapper receives the count and the list itself; the filter flag is only stored.
            m_wrapper.Init(m_items.Count, m_items);
        }

        void Awake()
        {
            m_wrapper.OnUpdateItem += OnItemUpdated;
            m_wrapper.OnItemCreated += OnItemCreated;
        }

        void OnItemSelected()
        {
            // The clicked row comes from the static InventoryListItemHandler.Current, which the
            // row sets before running its onClick.
            var handler = InventoryListItemHandler.Current;

            // no item, the click refers to a filtered item
            if (handler.Item != null)
            {
                this.m_selectedItem = handler.Item;

                foreach (var ed in onSelectionChange)
                {
                    ed.Execute();
                }
            }
           
        }


        void OnDestroy()
        {
            // Unhooks the wrapper events attached in Awake.
            m_wrapper.OnUpdateItem -= OnItemUpdated;
            m_wrapper.OnItemCreated -= OnItemCreated;
        }
    }
}
