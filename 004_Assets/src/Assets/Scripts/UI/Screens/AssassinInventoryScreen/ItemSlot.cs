/*
 * Maps an item category to the equipment slot its items take, fixed once in the constructor;
 * SlotID gives that slot as a number.
 */
using AcierProtocol;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>An equipment slot of an assassin: the inventory slot of a category's items.</summary>
    public class ItemSlot
    {
        public ItemSlot(Item.EItemCategory _category)
        {
            switch (_category)
            {
                case Item.EItemCategory.EIC_Feet: Slot = EInventorySlot.SlotBoots; break;
                case Item.EItemCategory.EIC_Weapon_Ranged: Slot = EInventorySlot.SlotLegs; break;
                case Item.EItemCategory.EIC_BodyArmor: Slot = EInventorySlot.SlotChest; break;
                case Item.EItemCategory.EIC_Hands: Slot = EInventorySlot.SlotArms; break;
                case Item.EItemCategory.EIC_Headgear: Slot = EInventorySlot.SlotShoulder; break;
                case Item.EItemCategory.EIC_Weapon_Melee_Component: Slot = EInventorySlot.SlotInsignia; break;
                case Item.EItemCategory.EIC_Weapon_Ranged_Component: Slot = EInventorySlot.SlotOutfit; break;
                // Any category without its own case above, such as EIC_Weapon_Melee, lands here,
                // so another category needs its own case to get a different slot.
                default: Slot = EInventorySlot.SlotWeapon; break;
            }
        }

        public EInventorySlot Slot { get; private set; }

        public int SlotID
        {
            // The cast gives the enum member's numeric value, so renumbering EInventorySlot
            // changes every SlotID.
            get { return (int)Slot; }
        }
    }
}
