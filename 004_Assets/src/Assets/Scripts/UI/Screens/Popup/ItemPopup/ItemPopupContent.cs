/*
 * Popup content for items and their cost. ItemPopupData carries PopupItemConfiguration entries,
 * the resource costs, an option symbol string and a description, and reports the Item content
 * type. A PopupItemConfiguration can be built from a shop bundle or from an item, each with an
 * amount, but both constructors have empty bodies, so its readonly fields keep their defaults.
 * Render, UpdateLayout, Purge and the configure helpers are empty as well.
 */
namespace Assets.Scripts.UI.Screens.Popup.ItemPopup
{
    using AcierProtocol;
    using LORNEREX;
    using Assets.Scripts.UI.EnvironmentBridge;
    using Assets.Scripts.UI.Localization;
    using Assets.Scripts.UI.NGUIExtensions;
    using Assets.Scripts.UI.ScreenManager.Popup.Widgets;
    using UnityEngine;
    using System.Collections.Generic;

    public partial class ItemPopupContent : PopUpContentView<ItemPopupContent.ItemPopupData>
    {
        public partial class ItemPopupData : PopUpContentData
        {
            public override UIPopup.EContentType Type { get { return UIPopup.EContentType.Item; } }
            public PopupItemConfiguration[] Items;
            
            public List<Resource> ResourcesCost;

            public string ResourceOptionSymbol;

            public string Description;
        }
        
        public class PopupItemConfiguration
        {
            #region members
            
            /// <summary>
            /// Readonly, so only a constructor of this class can set these fields.
            /// </summary>
            public readonly string ItemGuid;

            public readonly Item Item;

            public readonly ItemMasterTable.ItemTemplateTable.ItemTemplate PayoutItem;

            public readonly long Amount;
            
            #endregion

            public PopupItemConfiguration(ShopBundle _shopBundle, long _amount)
            {
            }

            public PopupItemConfiguration(Item _item, long _amount)
            {
            }
        }
        
        #region serialized members
        
        [SerializeField]
        private UIAlignmentBox m_itemsBox;

        [SerializeField]
        private UIWidget m_currencyContainer;

        [SerializeField]
        private List<UIPopupCurrencyWidget> m_currencyWidgets;

        [SerializeField]
        private UILabel m_currencyOptionLabel;
        
        [SerializeField]
        private UIWidget m_singelCurrencyContainer;

        [SerializeField]
        private UIPopupCurrencyWidget m_singleCurrencyWidgets;
        
        [SerializeField]
        private GameObject m_itemPrefab;
        
        [SerializeField]
        private UIExtendedLabel m_description;

        #endregion
        
        #region monoBehaviour

        private void Awake()
        {
        }

        #endregion

        #region private functions
        
        protected override void Render(ItemPopupData _data)
        {
        }
        
        public override void UpdateLayout()
        {
        }

        public override void Purge()
        {
        }
        
        private void OnAlignmentUpdate()
        {
        }
        
        private void ConfigurateItemsCost(ItemPopupData _config)
        {
        }
        
        private void ConfigurateItems(PopupItemConfiguration[] _items)
        {
        }

        #endregion
    }
}
