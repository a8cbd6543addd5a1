using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The inventory screen as the tutorial sees it: the event of an item equipped or unequipped.</summary>
    public class UIInventoryManagerScreen : MonoBehaviour
    {
        /// <summary>The handler the tutorial registers (through the event provider) for an item equipped or unequipped.</summary>
        public delegate void ItemEquippedStateChangedHandler(AcierProtocol.Item _item, bool _equipped);
    }
}
