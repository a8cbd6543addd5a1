/*
 * Shows the placeholder for an empty equipment slot. Enabled switches the GameObject, and Awake
 * aligns it with the component's enabled flag.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class EquipmentEmptyIconHandler : MonoBehaviour
    {
        [SerializeField]
        UISprite m_iconSprite;

        public bool Enabled
        {
            set
            {

                NGUITools.SetActive(gameObject, value);
            }
        }

        void Awake()
        {
            Enabled = enabled;
        }

        public void Init(AcierProtocol.Item.EItemCategory _item)
        {
            // The sprite name is the enum member's name, so EIC_Headgear selects the sprite named
            // "EIC_Headgear".
            m_iconSprite.spriteName = _item.ToString();
        }
    }
}
