/*
 * Drives the grid of eight equipment slots. Awake maps each item category to one icon handler, and
 * Init fills those slots from an equipped-items list, refreshing the weapon component slots along
 * with their weapons. Selection goes through the static EquipmentIconHandler.Current: the
 * previously selected icon is unchecked, and onSelectionChange fires when the new icon holds an
 * item. Clicks slide in the left or right info panel according to the icon's position. Equip
 * changes from either panel are re-raised through EquipmentChanged. Listeners are added in
 * OnEnable and removed in OnDisable.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using ScreenDimentionsUtils = Assets.Scripts.UI.Layout.ScreenDimentionsUtils;
using UIDimensions = Assets.Scripts.UI.Layout.ScreenDimentionsUtils.Dimensions;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class EquipmentHandler : MonoBehaviour
    {
        [SerializeField]
        EquipmentIconHandler m_icon1Handler;

        [SerializeField]
        EquipmentIconHandler m_icon2Handler;

        [SerializeField]
        EquipmentIconHandler m_icon3Handler;

        [SerializeField]
        EquipmentIconHandler m_icon4Handler;

        [SerializeField]
        EquipmentIconHandler m_icon5Handler;

        [SerializeField]
        EquipmentIconHandler m_icon6Handler;

        [SerializeField]
        EquipmentIconHandler m_icon7Handler;

        [SerializeField]
        EquipmentIconHandler m_icon8Handler;


        [SerializeField]
        UIAlignmentBox m_leftAlignmentBox;

        [SerializeField]
        UIAlignmentBox m_rightAlignmentBox;

        [SerializeField]
        InventoryInfoPanelHandler m_leftHandler;

        [SerializeField]
        InventoryInfoPanelHandler m_rightHandler;

        /// <summary>
        /// Filled in Awake with eight entries. Init indexes it directly, so an equipped item of any
        /// other category makes Init throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<AcierProtocol.Item.EItemCategory, EquipmentIconHandler> m_iconHandlers = new Dictionary<AcierProtocol.Item.EItemCategory, EquipmentIconHandler>(); 
        /// <summary>
        /// The icon whose selection was last reported; SelectedItem reads its item.
        /// </summary>
        private EquipmentIconHandler m_currentHandler;

        public List<EventDelegate> onSelectionChange;

        /// <summary>The item of the equipment icon selected, or null.</summary>
        public AcierProtocol.Item SelectedItem
        {
            get { return m_currentHandler == null ? null : m_currentHandler.Item; }
        }


        public delegate void EquipmentEventHandler(AcierProtocol.Item _item, bool _equipped);
        public event EquipmentEventHandler EquipmentChanged;


        /// <summary>
        /// True turns off every slot's filter icon; false shows it on selected slots.
        /// FilterIconActivated switches the highlight sprite along with it.
        /// </summary>
        public bool FilterIconsDisabled
        {
            set
            {
                foreach (var hg in m_iconHandlers.Values)
                {
                    hg.FilterIconActivated = value == false && hg.Selected;
                }
            }
        }

        /// <summary>
        /// Only categories present in _items are refreshed; other slots keep their previous
        /// content.
        /// </summary>
        public void Init(List<AcierProtocol.EquippedItem> _items)
        {
            foreach (var item in _items)
            {
                m_iconHandlers[item.Category].Init(item);

                // A weapon also refreshes its matching component slot; a melee weapon, for
                // example, pulls the melee component from the same list.
                if (item.Category == AcierProtocol.Item.EItemCategory.EIC_Weapon_Melee ||
                    item.Category == AcierProtocol.Item.EItemCategory.EIC_Weapon_Ranged)
                {
                    var componentCategory = item.Category == AcierProtocol.Item.EItemCategory.EIC_Weapon_Melee
                        ? AcierProtocol.Item.EItemCategory.EIC_Weapon_Melee_Component
                        : AcierProtocol.Item.EItemCategory.EIC_Weapon_Ranged_Component;

                     // Find returns null when no component is equipped, and the component slot
                     // then shows its empty placeholder.
                     var component = _items.Find(x => x.Category == componentCategory);

                    m_iconHandlers[componentCategory].Init(component);       
                }
            }
        }

        /// <summary>
        /// Each slot lights its filter icon when its category matches the selected item; passing
        /// null turns every slot's filter icon off.
        /// </summary>
        public void CompareEquippedToSelected(AcierProtocol.Item _selected)
        {
            foreach (var iconHandler in m_iconHandlers)
            {
                iconHandler.Value.Compare(_selected);
            }
        }

        /// <summary>
        /// Writes each slot's item, or null for an empty slot, into the caller's dictionary, adding
        /// or overwriting by category. Keys outside the eight slot categories are left alone.
        /// </summary>
        public void FillCompareDictionary(ref Dictionary<AcierProtocol.Item.EItemCategory, AcierProtocol.Item> _items)
        {
            foreach (var iconHandler in m_iconHandlers)
            {
                if (!_items.ContainsKey(iconHandler.Key))
                {
                    _items.Add(iconHandler.Key, iconHandler.Value.Item);
                }
                else
                {
                    _items[iconHandler.Key] = iconHandler.Value.Item;
                }
            }
        }

        private void OnEquipmentChanged(AcierProtocol.Item _item, bool _equipped)
        {
            // Passes a panel's equip change on to this handler's subscribers, if any are attached.
            if (EquipmentChanged != null)
                EquipmentChanged(_item, _equipped);
        }
        
        public void ClearSelection()
        {
            foreach (var ih in m_iconHandlers.Values)
            {
                ih.Selected = false;
            }
        }

        /// <summary>
        /// Fixed slot mapping: icons 1 to 8 go to ranged, melee, ranged component, melee component,
        /// body armor, headgear, hands and feet.
        /// </summary>
        void Awake()
        {
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Weapon_Ranged, m_icon1Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Weapon_Melee, m_icon2Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Weapon_Ranged_Component, m_icon3Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Weapon_Melee_Component, m_icon4Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_BodyArmor, m_icon5Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Headgear, m_icon6Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Hands, m_icon7Handler);
            m_iconHandlers.Add(AcierProtocol.Item.EItemCategory.EIC_Feet, m_icon8Handler);
        }


        void Start()
        {
        }


        void OnEnable()
        {
            EnableEventListeners();
        }

        void OnDisable()
        {
            DisableEventListeners();
        }

        void EnableEventListeners()
        {
            m_leftHandler.EquipmentChanged += OnEquipmentChanged;
            m_rightHandler.EquipmentChanged += OnEquipmentChanged;
            foreach (var pair in m_iconHandlers)
            {
                // NGUI resolves these delegates by method name, so the strings must match
                // OnEquipmentSelected and OnEequipmentClicked exactly.
                pair.Value.onSelected.Add(new EventDelegate(this, "OnEquipmentSelected"));
                pair.Value.onClicked.Add(new EventDelegate(this, "OnEequipmentClicked"));
            }
        }

        void DisableEventListeners()
        {
            m_leftHandler.EquipmentChanged -= OnEquipmentChanged;
            m_rightHandler.EquipmentChanged -= OnEquipmentChanged;
            foreach (var pair in m_iconHandlers)
            {
                pair.Value.onSelected.Remove(new EventDelegate(this, "OnEquipmentSelected"));
                pair.Value.onClicked.Remove(new EventDelegate(this, "OnEequipmentClicked"));
            }
        }


        /// <summary>
        /// Reads the icon that just turned on from the static Current and unchecks the previously
        /// selected icon if it is a different one. It fires onSelectionChange only when the new
        /// icon holds an item.
        /// </summary>
        void OnEquipmentSelected()
        {
            var toSelect = EquipmentIconHandler.Current;

            if (m_currentHandler != null && m_currentHandler != toSelect)
                m_currentHandler.Selected = false;

            m_currentHandler = toSelect;

            if (SelectedItem != null)
                EventDelegate.Execute(onSelectionChange);
        }

        void OnEequipmentClicked()
        {
            var currentHandler = EquipmentIconHandler.Current;
            UpdateInfoPanel(currentHandler);
        }

        /// <summary>
        /// Chooses which info panel slides in. m_icon1Handler always gets the right panel. For
        /// other icons, the transform position converted with ScreenToViewportPoint is compared
        /// with the screen centre converted the same way: with the centre at x 0.5, an icon at 0.7
        /// gets the right panel and one at 0.3 the left.
        /// </summary>
        private void UpdateInfoPanel(EquipmentIconHandler _handler)
        {

            // True only for m_icon1Handler, the slot Awake maps to EIC_Weapon_Ranged.
            var isMelleHandler = _handler == m_icon1Handler;

            var uiCenter = Camera.main.ScreenToViewportPoint(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0));

            var textBoxPosition = Camera.main.ScreenToViewportPoint(new Vector3(_handler.transform.position.x, _handler.transform.position.y, 0));

            string selectedHandler;

            if (isMelleHandler == false)
            {
                selectedHandler = textBoxPosition.x > uiCenter.x ? "Right" : "Left";
            }
            else
            {
                selectedHandler = "Right";
            }

            if (selectedHandler == "Right")
            {
                // Both branches use the shared ViewManager with the "SWITCH" transition and a
                // 0.075 duration; only the target box differs.
                ViewManager.Instance.TransitionToView(this.m_rightAlignmentBox, "SWITCH", 0.075f);
            }
            else
            {
                ViewManager.Instance.TransitionToView(this.m_leftAlignmentBox, "SWITCH", 0.075f);
            }
        }
    }

}
