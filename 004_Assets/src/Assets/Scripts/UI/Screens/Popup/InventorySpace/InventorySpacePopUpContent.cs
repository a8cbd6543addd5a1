/*
 * Popup content for inventory space: InventoryPopUpData carries the resource costs, a description
 * and an increase amount, and reports the InventorySpace content type. Render, UpdateLayout and
 * UpdateCost are empty, so the labels, alignment box and currency widgets keep their Inspector
 * state.
 */
namespace Assets.Scripts.UI.Screens.Popup.InventorySpace
{
    using System.Collections.Generic;
    using AcierProtocol;
    using Assets.Scripts.UI.Localization;
    using Assets.Scripts.UI.NGUIExtensions;
    using Assets.Scripts.UI.ScreenManager.Popup.Widgets;
    using UnityEngine;

    public partial class InventorySpacePopUpContent : PopUpContentView<InventorySpacePopUpContent.InventoryPopUpData>
    {
        public partial class InventoryPopUpData : PopUpContentData
        {
            public override UIPopup.EContentType Type { get { return UIPopup.EContentType.InventorySpace; } }
            public List<Resource> ResourcesCost;
            public string Description;
            public int Increase;
        }
        
        #region serialized members

        [SerializeField]
        private UIExtendedLabel m_spaceLabel;

        [SerializeField]
        private UIExtendedLabel m_descriptionLabel;
        
        [SerializeField]
        private UIAlignmentBox m_vBox;
        
        [SerializeField]
        private UIWidget m_currencyContainer;

        [SerializeField]
        private UIWidget m_singelCurrencyContainer;
        
        [SerializeField]
        private List<UIPopupCurrencyWidget> m_currencyWidgets;
        
        [SerializeField]
        private UIPopupCurrencyWidget m_singleCurrencyWidgets;
        
        #endregion

        #region monoBehaviour
        
        private void Awake()
        {
        }
        
        #endregion

        protected override void Render(InventoryPopUpData _data)
        {
        }

        public override void UpdateLayout()
        {
        }
        
        private void UpdateCost(List<Resource> _cost)
        {
        }
    }
}
