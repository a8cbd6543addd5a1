/*
 * Fills a help panel for an item category: the category's localized name, the quality name for
 * Common, and the category's help text. Enabled switches the GameObject, and Awake aligns it with
 * the component's enabled flag.
 */
using Assets.Scripts.UI.Localization;
using UnityEngine;
using ClassNameUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.ClassNameUtils;
using HelpUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.HelpUtils;
using ModifierDescUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.ModifierDescUtils;
using QualityNameUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.QualityNameUtils;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class HelpPanelHandler : MonoBehaviour
    {
        [SerializeField]
        UIExtendedLabel m_nameLabel;

        [SerializeField]
        UIExtendedLabel m_qualityLabel;

        [SerializeField]
        UIExtendedLabel m_helpLabel;

   
        public bool Enabled
        {
            set
            {
                NGUITools.SetActive(gameObject, value);
            }
        }

        public void Init(AcierProtocol.Item.EItemCategory _category)
        {

            var nameId = ClassNameUtils.GetName(_category);
            m_nameLabel.loc(nameId);

            // Quality is fixed at Common, since Init receives only a category and no item.
            var nameId2 = QualityNameUtils.GetName(AcierProtocol.Item.EItemQuality.Common);
            m_qualityLabel.loc(nameId2);


            var nameId3 = HelpUtils.GetName(_category);
            m_helpLabel.loc(nameId3);
        }

        void Awake()
        {
            Enabled = enabled;

            
        }


    }
}
