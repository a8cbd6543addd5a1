/*
 * Fills one reward slot on the debriefing. The item overload shows the item's hangar preview, a
 * localized label and the gained amount. The resource overload shows soft or hard currency with
 * the HUD's currency texture, a 60 by 60 amount container, the amount without decimals and a frame
 * sprite for that currency. Other resource types leave the slot unchanged.
 */
using AcierProtocol;
using Assets.Scripts.Misc;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Debriefing
{
    public class UIDebriefingItemBehaviour : MonoBehaviour
    {
        [SerializeField]
        private UIWidget    m_container;
        [SerializeField]
        private UIExtendedLabel m_amount;
        [SerializeField]
        private UIWidget    m_itemAmountContainer;
        [SerializeField]
        private UIPortraitTexture   m_itemTexture;
        [SerializeField]
        private UISprite            m_itemBackground;


        public void UpdateItem(Item _item)
        {
            var header = WeaponController.GetInstance().GetItemHeader(_item.ItemTypeID);
            // A missing header evaluates as false, so the texture is filled with null instead.
            m_itemTexture.FillContainer( header ? header.HangarPreview : null );
            m_itemBackground.spriteName = "frm_aquiredweapon";
            // The localized label, a line break and the amount, e.g. '+ 3' for an amount of 3.
            m_amount.Value              = Utilities.EnvironmentStringTable.Localize(140) + "\n+ " + _item.Amount;
        }

        public void UpdateItem(EResourceType _resType, long _amount)
        {
            switch (_resType)
            {
                case EResourceType.SoftCurrency:
                    {
                        // The currency texture comes from the in-game HUD singleton, which must
                        // exist when this runs.
                        Texture t = InGameHUDBehaviour.Instance.Currency.GetCurrencyTexture(InGameHUDBehaviour.InGameCurrencyType.Bys).NotPetrified;
                        m_itemTexture.FillContainer( t );
                        m_itemAmountContainer.SetDimensions(60, 60);
                        m_amount.Value = _amount.ToString(Utilities.NumberFormatNoDecimal);
                        m_itemBackground.spriteName = "frm_aquiredgold";

                        return;
                    }
                case EResourceType.HardCurrency:
                    {
                        Texture t = InGameHUDBehaviour.Instance.Currency.GetCurrencyTexture(InGameHUDBehaviour.InGameCurrencyType.Credits).NotPetrified;
                        m_itemTexture.FillContainer( t );
                        m_itemAmountContainer.SetDimensions(60, 60);
                        m_amount.Value = _amount.ToString(Utilities.NumberFormatNoDecimal);
                        m_itemBackground.spriteName = "frm_aquiredcredit";

                        return;
                    }
            }
        }
    }
}
