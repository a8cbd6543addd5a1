/*
 * Shows an equipped item's portrait in a slot. Init loads the texture for the item's category, and
 * setting Enabled switches the GameObject on or off.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class EquipmentActiveIconHandler : MonoBehaviour
    {
        [SerializeField]
        UIPortraitTexture m_itemTexture;

        public bool Enabled
        {
            set
            {

                NGUITools.SetActive(gameObject, value);
            }
        }

        public void Init(AcierProtocol.Item _item)
        {
            m_itemTexture.SetUribyItemCategoryID(_item.category);
        }
    }
}
