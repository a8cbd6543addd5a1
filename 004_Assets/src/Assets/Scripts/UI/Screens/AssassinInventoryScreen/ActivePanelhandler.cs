/*
 * Fills a detail panel for one item: the localized category and rarity names, a buff description,
 * a timed-or-not flag, and the item's modifiers listed against those of an optional second item,
 * plus the category portrait. Init does all the filling, and Awake sets the GameObject's active
 * state to match the component's enabled flag.
 */
using Assets.Scripts.UI.Localization;
using UnityEngine;
using ClassNameUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.ClassNameUtils;
using DescUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.DescUtils;
using QualityNameUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.QualityNameUtils;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class ActivePanelhandler : MonoBehaviour
    {
        [SerializeField]
        UIExtendedLabel m_nameLabel;

        [SerializeField]
        UIExtendedLabel m_qualityLabel;

        [SerializeField]
        UIExtendedLabel m_valueLabel;

        [SerializeField]
        UIExtendedLabel m_unitLabel;

        [SerializeField]
        UIPortraitTexture m_imageTexture;

        [SerializeField]
        ModifierListHandler m_modifierListHandler;

        /// <summary>
        /// Readable only inside this class; Awake seeds it from the component's enabled flag.
        /// </summary>
        public bool Enabled { private get; set; }

        public void Init(AcierProtocol.Item _item, AcierProtocol.Item _other = null)
        {

            var nameId = ClassNameUtils.GetName(_item.Category);
            m_nameLabel.loc(nameId);

            var nameId2 = QualityNameUtils.GetName(_item.Rarity);
            m_qualityLabel.loc(nameId2);


            var buffId = DescUtils.GetBuffDesc(_item.Category);
            m_modifierListHandler.SetModifireText(buffId);


            // Timed display is chosen when the item still has distance left; zero or below selects
            // the other mode.
            m_modifierListHandler.SetTimeType(_item.DistanceLeft > 0);

            // Value and unit labels are blanked with a single space rather than filled from the
            // item.
            m_valueLabel.loc(" ");
            m_unitLabel.loc(" ");

            // With no second item, null is passed as the comparison modifier list.
            ModifierListHandlerUtils.UpdateModifierList(_item.Modifiers, _other != null ? _other.Modifiers : null, m_modifierListHandler);


            // Clears the previous texture before asking for the one that belongs to this item's
            // category.
            m_imageTexture.mainTexture = null;
            m_imageTexture.SetUribyItemCategoryID(_item.Category);
        }

        void Awake()
        {
            Enabled = enabled;
            // Keeps the GameObject's active state in step with the component's enabled flag at
            // startup.
            NGUITools.SetActive(gameObject, enabled);
        }




    }
}
