/*
 * Declares the skill popup's content view and the data it shows: resource costs, a duration, a
 * resource option symbol, the skills and a description, with serialized fields for the widgets
 * that display them. The data's Type is always Skills. UIPopup.Configure passes that type to its
 * string indexer, which loads and instantiates the content prefab registered for it and then hands
 * the data to the view.
 */
using System.Collections.Generic;
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils.Extensions;

namespace Assets.Scripts.UI.Screens.Popup.SkillPopup
{
    public class SkillPopupContent : PopUpContentView<SkillPopupContent.SkillPopupData>
    {
        public class SkillPopupData : PopUpContentData
        {
            /// <summary>
            /// Fixed to Skills, and UIPopup's indexer looks up the content prefab by this value, so
            /// UIPopup.m_prefabs needs an entry of type Skills.
            /// </summary>
            public override UIPopup.EContentType Type { get { return UIPopup.EContentType.Skills; } }
            public List<Resource> ResourcesCost;
            public UIDuration Duration;
            public string ResourceOptionSymbol;
            public SkillData[] SkillData;
            public string Description;
        }

        [SerializeField]
        private NGUIExtensions.UIAlignmentBox m_skillBox;
        [SerializeField]
        private NGUIExtensions.UIAlignmentBox m_vbox;
        [SerializeField]
        private UIWidget m_currencyContainer;
        [SerializeField]
        private List<ScreenManager.Popup.Widgets.UIPopupCurrencyWidget> m_currencyWidgets;
        [SerializeField]
        private UILabel m_currencyOptionLabel;
        [SerializeField]
        private UIWidget m_singelCurrencyContainer;
        [SerializeField]
        private ScreenManager.Popup.Widgets.UIPopupCurrencyWidget m_singleCurrencyWidgets;

        [SerializeField]
        private UIExtendedLabel m_description;

        [SerializeField]
        private UIPopupDurationWidget m_duration;

        /// <summary>
        /// Widgets of type UISkillPopupSkillWidget; each one is set up through Init with one
        /// SkillData and a flag for showing the name.
        /// </summary>
        [SerializeField]
        private UISkillPopupSkillWidget[] m_skillWidgets;
        

        private void Awake()
        {

        }

        protected override void Render(SkillPopupData _data)
        {
            
        }

        public override void UpdateLayout()
        {

        }

        public override void Purge()
        {

        }
        private void OnSkillsAligned()
        {
        }
        private void OnAlignmentUpdate()
        {
        }
        private void ConfigurateItemsCost(SkillPopupData _config)
        {
        }
        private void ConfigureItem(SkillPopupData _config)
        {
        }

        private void ConfigureDuration(SkillPopupData _config)
        {
        }
    }
}
