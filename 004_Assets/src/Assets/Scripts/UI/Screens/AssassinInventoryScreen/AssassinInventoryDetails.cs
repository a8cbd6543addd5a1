/*
 * Coordinates the inventory screen. It builds the profile header, the slot-usage summary, the
 * equipped-items grid and the scrollable item list, and it routes selection and equip events
 * between them and a shared detail panel. ReloadScreen runs the full rebuild in a fixed order and
 * is triggered by screen init, profile change, assassin selection and the show-all button.
 * Activation re-registers listeners and deactivation removes them. When an equip state changes,
 * the grid and list are refilled, compare data is dropped and the tutorial's registered handler is
 * told. As list rows are drawn, each is compared with the equipped item of its category.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using UnityEngine;
using AssassinClassData = AcierProtocol.AssassinData.EAssassinClass;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class AssassinInventoryDetails : MonoBehaviour
    {
        [SerializeField]
        EquipmentHandler m_equipmentHandler;

        [SerializeField]
        AssassinInfohandler m_assassinInfohandler;

        [SerializeField]
        InventoryInfoHandler m_inventoryInfoHandler;

        [SerializeField]
        InventoryListHandler m_inventoryListHandler;

        [SerializeField]
        UIAssassinSelectionHelper m_assassinSelectionHelper;

        [SerializeField]
        InventoryInfoPanelHandler m_equipPanelHandler;


        private UIScreen m_screen;

        public InventoryListHandler InventoryListHandler
        {
            get { return m_inventoryListHandler; }
        }

        public InventoryInfoHandler InventoryInfoHandler
        {
            get { return m_inventoryInfoHandler; }
        }


        /// <summary>
        /// Rebuild order: listeners are reset, then the header, slot summary, equipped grid and
        /// item list are filled, and last the selection is cleared so that no detail panel stays
        /// open.
        /// </summary>
        private void ReloadScreen()
        {
            PurgeScreen();

            SetupAssassinInformation();

            SetupInventoryInformation();

            SetupEquipmentHandler();

            SetupInventoryList();

            UpdateInventorySelection();
        }

        private void PurgeScreen()
        {
            DisableScreen();
        }

        /// <summary>
        /// Removes and then re-adds every listener, so each handler stays registered exactly once
        /// however many reloads have run.
        /// </summary>
        private void DisableScreen()
        {
            DisableListeners();
            EnableListeners();
        }

        private void SetupAssassinInformation()
        {
            m_assassinInfohandler.Init();
        }

        /// <summary>
        /// Capacity is read for the headgear category and set against the count of every item in
        /// the user's list.
        /// </summary>
        private void SetupInventoryInformation()
        {
            var current = Social.LocalUser;

            var available = UserInventory.GetSlotCount(AcierProtocol.Item.EItemCategory.EIC_Headgear);
            var size =  current.ItemList.Count();

            // Both values are cast to int for the summary; 12 items with 20 slots shows 12 used of
            // 20.
            var data = new InventoryInfoHandler.Data()
            {
                TotalSpace = (int)available,
                UsedSpace = (int)size
            };

            m_inventoryInfoHandler.Init(data);
        }

        private void SetupEquipmentHandler()
        {
            // Fills the grid from the equipped items fetched with false and the heavy class as
            // arguments.
            var items = UserProxy.GetEquippedItems(false, AssassinClassData.EARM_Heavy); 

            m_equipmentHandler.Init(items);
        }

        private void SetupInventoryList()
        {
            var current = Social.LocalUser;

            UserInventory.GetValidItems(current.ItemList.ToList(), AcierProtocol.Item.EItemCategory.EIC_Headgear, true);

            var items = current.ItemList.ToList();
            var showHiddenItems = false;

            m_inventoryListHandler.OnScreenInit();
            // Unsubscribing before subscribing keeps one ItemUpdate handler across repeated
            // reloads.
            m_inventoryListHandler.ItemUpdate -= OnInventoryItemUpdate;
            m_inventoryListHandler.ItemUpdate += OnInventoryItemUpdate;
            m_inventoryListHandler.Init(items, showHiddenItems);
            // Drops any compare data gathered while the list was initialised; later row updates
            // build a new dictionary.
            m_inventoryListHandler.CompareItems = null;

        }

        private void EnableInventoryInfoHandlers()
        {
            NGUITools.SetActive(m_inventoryInfoHandler.gameObject, true);
        }

        private void DisableInventoryInfoHandlers()
        {
            NGUITools.SetActive(m_inventoryInfoHandler.gameObject, false);
        }

        private void EnableProfileListener()
        {
            m_assassinSelectionHelper.AssassinSelected += OnAssassinSelectionChange;
        }

        private void DisableProfileListener()
        {
            m_assassinSelectionHelper.AssassinSelected -= OnAssassinSelectionChange;
        }

        private void EnableSelectionListener()
        {
            // NGUI delegates built from this object and a method name; the matching Remove calls
            // use the same pair so that they find these entries.
            m_inventoryListHandler.onSelectionChange.Add(new EventDelegate(this, "OnInventorySelectionChange"));
            m_equipmentHandler.onSelectionChange.Add(new EventDelegate(this, "OnEquipmentSelectionChange"));
        }

        private void DisableSelectionListener()
        {
            m_inventoryListHandler.onSelectionChange.Remove(new EventDelegate(this, "OnInventorySelectionChange"));
            m_equipmentHandler.onSelectionChange.Remove(new EventDelegate(this, "OnEquipmentSelectionChange"));
        }

        /// <summary>
        /// Hides the slot summary and detaches the selection, assassin-selection and equip-change
        /// handlers; EnableListeners reverses each step in the same order.
        /// </summary>
        private void DisableListeners()
        {

            DisableInventoryInfoHandlers();
            DisableSelectionListener();
            DisableProfileListener();
            m_equipmentHandler.EquipmentChanged -= OnEquipmentChanged;
        }


        private void EnableListeners()
        {

            EnableInventoryInfoHandlers();
            EnableSelectionListener();
            EnableProfileListener();
            m_equipmentHandler.EquipmentChanged += OnEquipmentChanged;
        }

        /// <summary>
        /// Runs for each row the list binds. It finds the equipped item of the row's category,
        /// records it in CompareItems under that category, and shows the comparison on the row.
        /// </summary>
        private void OnInventoryItemUpdate(Transform _transform, int _index)
        {
            var item = _transform.GetComponent<InventoryListItemHandler>();

            var items = UserProxy.GetEquippedItems(false);

            if (items != null)
            {

                var equipped = items;
                var inventory = item.Item;
                // Null when nothing of that category is equipped.
                var compareItems = equipped.Find(x => x.Category == inventory.Category);
                var data = m_inventoryListHandler.CompareItems;

                // An existing dictionary takes the entry even when it is null, overwriting any
                // earlier entry for that category.
                if (data != null)
                {
                    data[inventory.Category] = compareItems;
                    m_inventoryListHandler.CompareItems = data;
                }
                else
                {
                    // No dictionary is created for a null match, so CompareItems stays null until
                    // some row finds an equipped counterpart.
                    if (compareItems != null)
                    {
                        data = new Dictionary<AcierProtocol.Item.EItemCategory, AcierProtocol.Item>();
                        data.Add(inventory.Category, compareItems);
                        m_inventoryListHandler.CompareItems = data;
                    }
                }

                // A row with no equipped match receives null, and InventoryIconHandler.Compare
                // then leaves its compare state as it was.
                item.Compare(compareItems);
            }
        }

        /// <summary>
        /// Handles equip, unequip, claim and sell changes forwarded by the grid. It refills the
        /// grid from the item's equipped list, reloads the full item list with compare data
        /// cleared, requests fresh user info and then notifies any tutorial handler.
        /// </summary>
        private void OnEquipmentChanged(AcierProtocol.Item _item, bool _equipped)
        {
            m_equipmentHandler.Init(_item.EquippedItems);

            UserInventory.GetValidItems(_item.EquippedItems, _item.Category, true);

            var items = Social.LocalUser.ItemList.ToList();
            m_inventoryListHandler.Init(items, false);
            m_inventoryListHandler.CompareItems = null;

            UserProxy.UpdateUserInfo(null);

            // note: the tutorial's handlers (registered with the event provider) hear of the item equipped or unequipped
            UIInventoryManagerScreen.ItemEquippedStateChangedHandler changed = Tutorial.eventProvider.Instance.Get<UIInventoryManagerScreen, UIInventoryManagerScreen.ItemEquippedStateChangedHandler>();
            // A tutorial handler may not be registered, so the call is made only when one exists.
            if (changed != null)
                changed(_item, _equipped);
        }

        #region Unity Callbacks
        void Awake()
        {
            m_screen = GetComponent<UIScreen>();
        }

        void OnDestroy()
        {
            // Detaches all handlers so the sub-handlers keep no references to this destroyed
            // component.
            DisableListeners();
        }
        #endregion
        #region UI Callbacks



        void OnScreenInit()
        {
            ReloadScreen();
        }

        /// <summary>
        /// Activation resets the listeners without rebuilding any content.
        /// </summary>
        void OnScreenActivate()
        {
            DisableListeners();
            EnableListeners();
        }

        void OnScreenDeActivate()
        {
            DisableListeners();
        }

        void OnProfileChange()
        {
            ReloadScreen();
        }

        void OnAssassinSelectionChange()
        {

            ReloadScreen();
        }

        /// <summary>
        /// Offers three more slots, priced at 30 cash for each slot of the new total: 20 current
        /// slots give 23, priced 690, and 23 is also the number shown in the message.
        /// </summary>
        void OnBuyInventory()
        {
            var slots = UserInventory.GetSlotCount(AcierProtocol.Item.EItemCategory.EIC_Headgear) + 3;

            var costs = new List<AcierProtocol.Resource>
            {
                new AcierProtocol.Resource(AcierProtocol.Resource.EResource.EResource_Cash, slots * 30)
            };
            var popup = PopupUtils.CreatePopupMessage(99, StringTableId.ConfirmExpentTitle, StringTableId.ConfirmExpentDeductOnly, slots);

            PopupUtils.AddCost(popup, costs);
            PopupUtils.AddCloseButton(popup, StringTableId.Cancel);

                PopupUtils.AddButton(popup, StringTableId.ConfirmExpentPurchaseSlots, _asyncRequest =>
                {
                    // Asks for the upgrade with the string "3"; the callback takes no action.
                    UserProxy.GetUpgradeSlots("3", (a) => { });

                }); 


            



        }

        void OnShowAll()
        {
            ReloadScreen();
        }

        void OnEquipmentSelectionChange()
        {
            // EquipmentHandler fires this only when its SelectedItem is set, so the item here is
            // not null.
            m_equipPanelHandler.Init(m_equipmentHandler.SelectedItem.Category, m_equipmentHandler.SelectedItem);
            m_equipPanelHandler.Enabled = true;
        }

        void OnInventorySelectionChange()
        {
            // The list fires this only for rows holding an item, after storing that item as
            // SelectedItem.
            m_equipPanelHandler.Init(m_inventoryListHandler.SelectedItem.Category, m_inventoryListHandler.SelectedItem);
            m_equipPanelHandler.Enabled = true;
        }


        #endregion

        /// <summary>
        /// Clears both selections and hides the detail panel, so after a reload no panel shows an
        /// item from before.
        /// </summary>
        private void UpdateInventorySelection()
        {
            m_inventoryListHandler.ClearSelection();
            m_equipmentHandler.ClearSelection();
            m_equipPanelHandler.Enabled = false;
        }
    }
}
